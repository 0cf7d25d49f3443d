/*
 * Reads and writes timesheet-style records in two tables. ZRPBOARD has one row per board, with a
 * code and hours column pair for each of days 1 to 31 plus totals, schedule and flag columns.
 * ZRPBOARDBYDAY rows point to a board through IDBOARD and hold a type, hours and a HANDVO flag for
 * one date. Each method opens its own connection with DB.NewConnect, gets a command from
 * DB.Instance.GetCommand, runs a single statement and disposes both, so calls share no state and
 * need no order. Dates, keys and 1/0 flags are bound as colon-prefixed parameters, while the
 * optional zero-means-any filters in GetBoard, DelBoard and DelBoardByDays go into the SQL text as
 * numbers, and two queries read ZRPCALCVO rows for one person over a month range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;

using ZvData;
using ZvitServerData;

using PayData;
using static PayData.Boards;

using PayInterface;

using MELVILIA.Config;

namespace PayPublishedObjects.Server
{
    /// <summary>
    /// Класс выполняет работу с табелями
    /// </summary>
    class PayBoards : MarshalByRefObject, IPayBoards
    {
        /// <summary>
        /// Получает БДТ табелей
        /// </summary>
        /// <param name="firm">Организация</param>
        /// <param name="dt_rp">Дата периода</param>
        /// <returns>БДТ табелей</returns>
        public BOARDSDataTable GetBoards(long firm, DateTime dt_rp)
        {
            // A fresh typed table is filled by Load from the reader, so an organisation with no
            // boards for the period yields an empty table, never null.
            BOARDSDataTable result = new BOARDSDataTable();
            string sqlText = string.Empty;
            // The builder only ever receives the fixed SQL text below and is copied into
            // CommandText once, so the query cannot vary between calls.
            StringBuilder sqlBuilder = new StringBuilder();

            // The connection is opened here and disposed when the block ends, after the reader and
            // the command, so nothing stays open once the method returns or throws.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // The join keeps only boards whose IDPERS is the CODE of a PHYSPERSONS row
                    // with IDORG equal to firm, and DT_RP is compared for exact equality, so any
                    // time part in dt_rp must match the stored value.
                    sqlText = @"SELECT ZRPBOARD.CODE, ZRPBOARD.IDPERS, ZRPBOARD.DT_RP, ZRPBOARD.D01, ZRPBOARD.D01H, 
                    ZRPBOARD.D02, ZRPBOARD.D02H, ZRPBOARD.D03, ZRPBOARD.D03H, ZRPBOARD.D04, ZRPBOARD.D04H,
                    ZRPBOARD.D05, ZRPBOARD.D05H, ZRPBOARD.D06, ZRPBOARD.D06H, ZRPBOARD.D07, ZRPBOARD.D07H,
                    ZRPBOARD.D08, ZRPBOARD.D08H, ZRPBOARD.D09, ZRPBOARD.D09H, ZRPBOARD.D10, ZRPBOARD.D10H,
                    ZRPBOARD.D11, ZRPBOARD.D11H, ZRPBOARD.D12, ZRPBOARD.D12H, ZRPBOARD.D13, ZRPBOARD.D13H,
                    ZRPBOARD.D14, ZRPBOARD.D14H, ZRPBOARD.D15, ZRPBOARD.D15H, ZRPBOARD.D16, ZRPBOARD.D16H,
                    ZRPBOARD.D17, ZRPBOARD.D17H, ZRPBOARD.D18, ZRPBOARD.D18H, ZRPBOARD.D19, ZRPBOARD.D19H,
                    ZRPBOARD.D20, ZRPBOARD.D20H, ZRPBOARD.D21, ZRPBOARD.D21H, ZRPBOARD.D22, ZRPBOARD.D22H,
                    ZRPBOARD.D23, ZRPBOARD.D23H, ZRPBOARD.D24, ZRPBOARD.D24H, ZRPBOARD.D25, ZRPBOARD.D25H,
                    ZRPBOARD.D26, ZRPBOARD.D26H, ZRPBOARD.D27, ZRPBOARD.D27H, ZRPBOARD.D28, ZRPBOARD.D28H,
                    ZRPBOARD.D29, ZRPBOARD.D29H, ZRPBOARD.D30, ZRPBOARD.D30H, ZRPBOARD.D31, ZRPBOARD.D31H,
                    ZRPBOARD.ISSUM, ZRPBOARD.CDVO, ZRPBOARD.GRAPHIC, ZRPBOARD.ISRECALCMN, ZRPBOARD.DAYS,
                    ZRPBOARD.HOURS, ZRPBOARD.HANDDAYS, ZRPBOARD.HANDHOURS, ZRPBOARD.DT_EDIT, 
                    ZRPBOARD.GRAPHICPLAN
                    FROM PHYSPERSONS, ZRPBOARD
                    WHERE PHYSPERSONS.IDORG = :IDORG
                      AND PHYSPERSONS.CODE = ZRPBOARD.IDPERS
                      AND ZRPBOARD.DT_RP = :DT_RP";

                    sqlBuilder.Append(sqlText);

                    // Both filter values are bound as typed parameters matching the :IDORG and
                    // :DT_RP placeholders, so no user value enters the SQL text in this method.
                    DB.AddParam(oCmd, "IDORG", DbType.Int64).Value = firm;
                    DB.AddParam(oCmd, "DT_RP", DbType.DateTime).Value = dt_rp;

                    oCmd.CommandText = sqlBuilder.ToString();
                    // The reader is wrapped in its own using so it is closed before the command
                    // and connection are disposed.
                    using (DbDataReader dr = oCmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Получает БДТ с данными по табелю
        /// </summary>
        /// <param name="dt_rp">Дата периода</param>
        /// <param name="idpers">Код сотрудника</param>
        /// <param name="cdvo">Код вида оплаты</param>
        /// <param name="graphic">ИД графика работ</param>
        /// <returns>БДТ табелей</returns>
        public BOARDSDataTable GetBoard(DateTime dt_rp, long idpers)
        {
            // Zero for cdvo, graphic and idboard turns those filters off in the full overload, so
            // this returns every board of idpers for dt_rp; idpers 0 would also drop the person
            // filter and DateTime.MinValue the date filter.
            return GetBoard(dt_rp, idpers, 0, 0, 0);
        }

        public BOARDSDataTable GetBoard(DateTime dt_rp, long idpers, int cdvo, int graphic)
        {
            // With idboard left at zero, rows are matched on date, person, pay type and schedule
            // only, and a zero cdvo or graphic drops that filter too, so the result can hold more
            // than one row.
            return GetBoard(dt_rp, idpers, cdvo, graphic, 0);
        }

        /// <summary>
        /// Получает БДТ с данными по табелю
        /// </summary>
        /// <param name="dt_rp">Дата периода</param>
        /// <param name="idpers">Код сотрудника</param>
        /// <param name="cdvo">Код вида оплаты</param>
        /// <param name="graphic">ИД графика работ</param>
        /// <param name="idboard">Код табеля</param>
        /// <returns>БДТ табелей</returns>
        public BOARDSDataTable GetBoard(DateTime dt_rp, long idpers, int cdvo, int graphic, long idboard)
        {
            // The method combines up to five independent filters, each enabled by a non-default
            // argument, and returns every ZRPBOARD row that satisfies all enabled ones.
            BOARDSDataTable result = new BOARDSDataTable();
            string sqlText = string.Empty;
            StringBuilder sqlBuilder = new StringBuilder();

            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // WHERE 1 = 1 lets every optional condition below be appended with a leading
                    // AND, whether or not an earlier one was added.
                    sqlText = @"SELECT CODE, IDPERS, DT_RP, D01, D01H, D02, D02H, D03, D03H,
                D04, D04H, D05, D05H, D06, D06H, D07, D07H, D08, D08H, D09, D09H, D10,
                D10H, D11, D11H, D12, D12H, D13, D13H, D14, D14H, D15, D15H, D16, D16H,
                D17, D17H, D18, D18H, D19, D19H, D20, D20H, D21, D21H, D22, D22H, D23,
                D23H, D24, D24H, D25, D25H, D26, D26H, D27, D27H, D28, D28H, D29, D29H,
                D30, D30H, D31, D31H, ISSUM, CDVO, GRAPHIC, ISRECALCMN, DAYS, HOURS, HANDDAYS, 
                HANDHOURS, DT_EDIT, GRAPHICPLAN
                FROM ZRPBOARD 
                WHERE 1 = 1";

                    // DateTime.MinValue means no date filter; for example
                    // GetBoard(DateTime.MinValue, 0, 0, 0, 0) adds no condition at all and loads
                    // the whole ZRPBOARD table.
                    if (dt_rp != DateTime.MinValue)
                    {
                        sqlText += " AND DT_RP = :DT_RP";
                    }

                    // Zero means any value for idpers, cdvo, graphic and idboard; a non-zero value
                    // is written into the text in its ToString form, so idpers 42 with cdvo 7
                    // appends " AND IDPERS = 42 AND CDVO = 7".
                    if (idpers != 0)
                    {
                        sqlText += " AND IDPERS = " + idpers.ToString();
                    }

                    if (cdvo != 0)
                    {
                        sqlText += " AND CDVO = " + cdvo.ToString();
                    }

                    if (graphic != 0)
                    {
                        sqlText += " AND GRAPHIC = " + graphic.ToString();
                    }

                    if (idboard != 0)
                    {
                        sqlText += " AND CODE = " + idboard.ToString();
                    }

                    sqlBuilder.Append(sqlText);

                    // The DT_RP parameter is added under the same test that put :DT_RP into the
                    // text, keeping placeholder and parameter paired; adding it for MinValue would
                    // leave a parameter the statement never names.
                    if (dt_rp != DateTime.MinValue)
                    {
                        DB.AddParam(oCmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    }

                    // CommandText is assigned only after all conditions are appended, because the
                    // text cannot change once the reader has run.
                    oCmd.CommandText = sqlBuilder.ToString();
                    using (DbDataReader dr = oCmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Получает БДТ с детализацией по дням табеля
        /// </summary>
        /// <param name="dt_rp">Дата периода</param>
        /// <returns>БДТ с детализацией по дням табеля</returns>
        public BOARDBYDAYDataTable GetBoardByDays(DateTime dt_rp)
        {
            // All ZRPBOARDBYDAY rows in the period are returned regardless of board, so a caller
            // gets the per-day detail of every board in one round trip.
            BOARDBYDAYDataTable result = new BOARDBYDAYDataTable();
            string sqlText = string.Empty;
            StringBuilder sqlBuilder = new StringBuilder();

            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // The range is inclusive at both ends and the ORDER BY groups rows by board
                    // and then by date, so each board's days come out together and in date order.
                    sqlText = @"SELECT CODE, IDBOARD, DT_RP, DTYPE, DHOUR, HANDVO FROM ZRPBOARDBYDAY 
                WHERE DT_RP >= :DT_BEG AND DT_RP <= :DT_END ORDER BY IDBOARD, DT_RP";

                    sqlBuilder.Append(sqlText);

                    // DT_BEG is dt_rp exactly as passed, so a dt_rp after the first of a month
                    // starts the range on that date rather than on the first.
                    DB.AddParam(oCmd, "DT_BEG", DbType.DateTime).Value = dt_rp;
                    // The upper bound is whatever Period.GetLastDay returns for dt_rp, compared
                    // with <=, so its time part decides whether rows later on that last date are
                    // included.
                    DB.AddParam(oCmd, "DT_END", DbType.DateTime).Value = Period.GetLastDay(dt_rp);

                    oCmd.CommandText = sqlBuilder.ToString();
                    using (DbDataReader dr = oCmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Получает БДТ с детализацией по дням табеля
        /// </summary>
        /// <param name="dt_rp">Дата периода</param>
        /// <param name="idboard">Код табеля</param>
        /// <returns>БДТ с детализацией по дням табеля</returns>
        public BOARDBYDAYDataTable GetBoardByDays(DateTime dt_rp, long idboard)
        {
            // This is the same period query as the overload above, restricted to one board, so
            // with a single IDBOARD the rows come out in DT_RP order.
            BOARDBYDAYDataTable result = new BOARDBYDAYDataTable();
            string sqlText = string.Empty;
            StringBuilder sqlBuilder = new StringBuilder();

            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // An idboard with no rows in the range, or a period with no detail, yields an
                    // empty table.
                    sqlText = @"SELECT CODE, IDBOARD, DT_RP, DTYPE, DHOUR, HANDVO FROM ZRPBOARDBYDAY 
                WHERE DT_RP >= :DT_BEG AND DT_RP <= :DT_END AND IDBOARD = :IDBOARD ORDER BY IDBOARD, DT_RP";

                    sqlBuilder.Append(sqlText);

                    DB.AddParam(oCmd, "IDBOARD", DbType.Int64).Value = idboard;
                    DB.AddParam(oCmd, "DT_BEG", DbType.DateTime).Value = dt_rp;
                    DB.AddParam(oCmd, "DT_END", DbType.DateTime).Value = Period.GetLastDay(dt_rp);

                    oCmd.CommandText = sqlBuilder.ToString();
                    using (DbDataReader dr = oCmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Добавляет запись о табеле
        /// </summary>
        /// <param name="pcode">Код строки (не используется)</param>
        /// <param name="pidpers">Код сотрудника</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="pissum">Считать суммированно</param>
        /// <param name="cdvo">Код вида оплаты</param>
        /// <param name="pgraphic">График работ</param>
        /// <param name="pisrecalcmn">Перерасчет минимальной средней</param>
        /// <param name="cdvos">Коды вида оплаты по дням</param>
        /// <param name="hour">Кол-во часов по дням</param>
        /// <param name="days">Дней факт</param>
        /// <param name="hours">Часов факт</param>
        /// <param name="handdays">Дней факт ранее внесено</param>
        /// <param name="handhours">Часов факт ранее внесено</param>
        /// <param name="pgraphicplan">План графика работ</param>
        /// <returns>ИД добавленной записи</returns>
        public int AddBoard(long pcode, long pidpers, DateTime pdt_rp, short pissum, int cdvo, int pgraphic, bool pisrecalcmn, int[] cdvos, double[] hour, int days, double hours, bool handdays, bool handhours, int pgraphicplan)
        {
            // returnVal stays 0 when the database gives back no key, so a zero result means no
            // CODE was obtained from the insert.
            long returnVal = 0;
            // hlp receives the raw key from whichever of the two database paths below runs, and is
            // checked for null and DBNull before conversion.
            object hlp;

            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // CODE is absent from the column list; its value is produced by the database
                    // and read back through the RETURNING clause.
                    oCmd.CommandText = @"INSERT INTO ZRPBOARD (IDPERS, DT_RP, D01, D01H, D02, D02H, D03,
                          D03H, D04, D04H, D05, D05H, D06, D06H, D07, D07H, D08, D08H, D09,
                          D09H, D10, D10H, D11, D11H, D12, D12H, D13, D13H, D14, D14H, D15,
                          D15H, D16, D16H, D17, D17H, D18, D18H, D19, D19H, D20, D20H, D21,
                          D21H, D22, D22H, D23, D23H, D24, D24H, D25, D25H, D26, D26H, D27,
                          D27H, D28, D28H, D29, D29H, D30, D30H, D31, D31H, ISSUM, CDVO, GRAPHIC,
                          ISRECALCMN, DAYS, HOURS, HANDDAYS, HANDHOURS, DT_EDIT, GRAPHICPLAN)
                      VALUES (:IDPERS, :DT_RP, :D01, :D01H, :D02, :D02H, :D03, :D03H,
                          :D04, :D04H, :D05, :D05H, :D06, :D06H, :D07, :D07H, :D08, :D08H,
                          :D09, :D09H, :D10, :D10H, :D11, :D11H, :D12, :D12H, :D13, :D13H,
                          :D14, :D14H, :D15, :D15H, :D16, :D16H, :D17, :D17H, :D18, :D18H,
                          :D19, :D19H, :D20, :D20H, :D21, :D21H, :D22, :D22H, :D23, :D23H,
                          :D24, :D24H, :D25, :D25H, :D26, :D26H, :D27, :D27H, :D28, :D28H,
                          :D29, :D29H, :D30, :D30H, :D31, :D31H, :ISSUM, :CDVO, :GRAPHIC, :ISRECALCMN,
                          :DAYS, :HOURS, :HANDDAYS, :HANDHOURS, :DT_EDIT, :GRAPHICPLAN) returning CODE";

                    // On Oracle, RETURNING needs an INTO target, so " into :CODE" is appended and
                    // the key later comes back through an output parameter; for other database
                    // kinds it arrives as the result row read by ExecuteScalar.
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        oCmd.CommandText += " into :CODE";
                    }

                    DB.AddParam(oCmd, "IDPERS", DbType.Int64).Value = pidpers;
                    DB.AddParam(oCmd, "DT_RP", DbType.DateTime).Value = pdt_rp;
                    DB.AddParam(oCmd, "ISSUM", DbType.Int16).Value = pissum;
                    DB.AddParam(oCmd, "CDVO", DbType.Int32).Value = cdvo;
                    DB.AddParam(oCmd, "GRAPHIC", DbType.Int32).Value = pgraphic;
                    // A plan schedule of zero falls back to the actual one: pgraphicplan 0 with
                    // pgraphic 12 stores GRAPHICPLAN 12, while pgraphicplan 15 stores 15.
                    DB.AddParam(oCmd, "GRAPHICPLAN", DbType.Int32).Value = pgraphicplan == 0 ? pgraphic : pgraphicplan;
                    // Booleans are stored as Int16 1 or 0, the encoding the other methods here
                    // also use for ISRECALCMN, HANDDAYS, HANDHOURS and HANDVO.
                    DB.AddParam(oCmd, "ISRECALCMN", DbType.Int16).Value = pisrecalcmn ? 1 : 0;
                    DB.AddParam(oCmd, "DAYS", DbType.Int32).Value = days;
                    DB.AddParam(oCmd, "HOURS", DbType.Double).Value = hours;
                    DB.AddParam(oCmd, "HANDDAYS", DbType.Int16).Value = handdays ? 1 : 0;
                    DB.AddParam(oCmd, "HANDHOURS", DbType.Int16).Value = handhours ? 1 : 0;
                    // DT_EDIT is stamped with the server's local clock at call time and is not
                    // taken from the caller.
                    DB.AddParam(oCmd, "DT_EDIT", DbType.DateTime).Value = DateTime.Now;

                    // One column pair is bound per element of cdvos, so the 31 pairs named in the
                    // statement each need an element, and hour must be at least as long as cdvos
                    // or hour[i] throws IndexOutOfRangeException.
                    for (int i = 0; i < cdvos.Length; ++i)
                    {
                        // Index i maps to day i + 1 with a two-digit name: i = 0 gives D01 and
                        // D01H, i = 8 gives D09, and from i = 9 the zero is dropped, so i = 9
                        // gives D10 and i = 30 gives D31.
                        string s = "D0";
                        if (i >= 9) s = "D";
                        // InvariantCulture keeps the day number in plain digits whatever culture
                        // the server runs under, so the names match the placeholders.
                        s += (i + 1).ToString(CultureInfo.InvariantCulture);
                        DB.AddParam(oCmd, s, DbType.Int32).Value = cdvos[i];
                        DB.AddParam(oCmd, s + "H", DbType.Double).Value = hour[i];
                    }

                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        // ExecuteScalar returns the first column of the first row, which is the
                        // CODE produced by RETURNING; null or DBNull leaves returnVal at 0.
                        hlp = oCmd.ExecuteScalar();
                        if (hlp != null && hlp != DBNull.Value)
                        {
                            returnVal = Convert.ToInt64(hlp);
                        }
                    }
                    else
                    {
                        // The output parameter is added last, after all inputs, and is read back
                        // by name from the Parameters collection once ExecuteNonQuery has
                        // completed.
                        DB.AddParam(oCmd, "CODE", DbType.Int64, ParameterDirection.Output);
                        oCmd.ExecuteNonQuery();
                        hlp = oCmd.Parameters["CODE"].Value;
                        if (hlp != null && hlp != DBNull.Value)
                        {
                            returnVal = Convert.ToInt64(hlp);
                        }
                    }
                }
            }

            // The key is carried as Int64 and narrowed to int to match the declared return type.
            return (int)returnVal;
        }

        /// <summary>
        /// Добавляет запись о часах на каждый день табеля
        /// </summary>
        /// <param name="pidboard">Код табеля</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="ptype">Тип владения входа</param>
        /// <param name="pdhour">Часы входа</param>
        /// <param name="phandvo">Внесен ранее</param>
        public void AddBoardByDay(long pidboard, DateTime pdt_rp, short ptype, double pdhour, bool phandvo)
        {
            // Each call inserts one detail row for a board and date and returns nothing, so the
            // new row's CODE is not reported to the caller.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // The statement does not look for an existing row with the same IDBOARD, DT_RP
                    // and DTYPE; ExistBoardByDay is the method here that reports whether one
                    // exists.
                    oCmd.CommandText = @"INSERT INTO ZRPBOARDBYDAY (IDBOARD, DT_RP, DTYPE, DHOUR, HANDVO)
                    VALUES (:IDBOARD, :DT_RP, :DTYPE, :DHOUR, :HANDVO)";

                    DB.AddParam(oCmd, "IDBOARD", DbType.Int64).Value = pidboard;
                    DB.AddParam(oCmd, "DT_RP", DbType.DateTime).Value = pdt_rp;
                    DB.AddParam(oCmd, "DTYPE", DbType.Int16).Value = ptype;
                    DB.AddParam(oCmd, "DHOUR", DbType.Double).Value = pdhour;
                    DB.AddParam(oCmd, "HANDVO", DbType.Int16).Value = phandvo ? 1 : 0;

                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Изменяет запись о табеле
        /// </summary>
        /// <param name="code">Код строки (если задан, то делает UPDATE с этим кодом)</param>
        /// <param name="pidpers">Код сотрудника</param>
        /// <param name="pdtRp">Дата периода</param>
        /// <param name="pissum">Считать суммированно</param>
        /// <param name="cdvo">Код вида оплаты</param>
        /// <param name="pgraphic">График работ</param>
        /// <param name="pisrecalcmn">Перерасчет минимальной средней</param>
        /// <param name="cdvos">Коды вида оплаты по дням</param>
        /// <param name="hour">Кол-во часов по дням</param>
        /// <param name="days">Дней факт</param>
        /// <param name="hours">Часов факт</param>
        /// <param name="handdays">Дней факт ранее внесено</param>
        /// <param name="handhours">Часов факт ранее внесено</param>
        /// <param name="pgraphicplan">График работ План</param>
        public void UpdBoard(long code, long pidpers, DateTime pdtRp, short pissum, int cdvo, int pgraphic, bool pisrecalcmn, int[] cdvos, double[] hour, int days, double hours, bool handdays, bool handhours, int pgraphicplan)
        {
            // Each call rewrites the whole board row identified by code, so every day pair, total
            // and flag must be supplied, not only the ones that changed.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // IDPERS and DT_RP are not in the SET list, so the row keeps its person and
                    // period; a code that matches no row updates nothing and raises no error.
                    oCmd.CommandText = @"UPDATE ZRPBOARD SET D01 = :D01, D01H = :D01H, D02 = :D02, D02H = :D02H,
                        D03 = :D03, D03H = :D03H, D04 = :D04, D04H = :D04H, D05 = :D05, D05H = :D05H,
                        D06 = :D06, D06H = :D06H, D07 = :D07, D07H = :D07H, D08 = :D08, D08H = :D08H,
                        D09 = :D09, D09H = :D09H, D10 = :D10, D10H = :D10H, D11 = :D11, D11H = :D11H,
                        D12 = :D12, D12H = :D12H, D13 = :D13, D13H = :D13H, D14 = :D14, D14H = :D14H,
                        D15 = :D15, D15H = :D15H, D16 = :D16, D16H = :D16H, D17 = :D17, D17H = :D17H,
                        D18 = :D18, D18H = :D18H, D19 = :D19, D19H = :D19H, D20 = :D20, D20H = :D20H,
                        D21 = :D21, D21H = :D21H, D22 = :D22, D22H = :D22H, D23 = :D23, D23H = :D23H,
                        D24 = :D24, D24H = :D24H, D25 = :D25, D25H = :D25H, D26 = :D26, D26H = :D26H,
                        D27 = :D27, D27H = :D27H, D28 = :D28, D28H = :D28H, D29 = :D29, D29H = :D29H,
                        D30 = :D30, D30H = :D30H, D31 = :D31, D31H = :D31H, ISSUM = :ISSUM,
                        CDVO = :CDVO, GRAPHIC = :GRAPHIC, ISRECALCMN = :ISRECALCMN, DAYS = :DAYS, HOURS = :HOURS,
                        HANDDAYS = :HANDDAYS, HANDHOURS = :HANDHOURS, DT_EDIT = :DT_EDIT, GRAPHICPLAN = :GRAPHICPLAN
                    WHERE CODE = :CODE";

                    // CODE is the only key in the WHERE clause, so exactly one board row at most
                    // is affected.
                    DB.AddParam(oCmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(oCmd, "ISSUM", DbType.Int16).Value = pissum;
                    DB.AddParam(oCmd, "CDVO", DbType.Int32).Value = cdvo;
                    DB.AddParam(oCmd, "GRAPHIC", DbType.Int32).Value = pgraphic;
                    // Same fallback as in AddBoard: a zero plan schedule is stored as pgraphic, so
                    // the two columns agree unless a separate plan is given.
                    DB.AddParam(oCmd, "GRAPHICPLAN", DbType.Int32).Value = pgraphicplan == 0 ? pgraphic : pgraphicplan;
                    DB.AddParam(oCmd, "ISRECALCMN", DbType.Int16).Value = pisrecalcmn ? 1 : 0;
                    DB.AddParam(oCmd, "DAYS", DbType.Int32).Value = days;
                    DB.AddParam(oCmd, "HOURS", DbType.Double).Value = hours;
                    DB.AddParam(oCmd, "HANDDAYS", DbType.Int16).Value = handdays ? 1 : 0;
                    DB.AddParam(oCmd, "HANDHOURS", DbType.Int16).Value = handhours ? 1 : 0;
                    // DT_EDIT is reset to the server's local time on every update, whether or not
                    // any value actually changed.
                    DB.AddParam(oCmd, "DT_EDIT", DbType.DateTime).Value = DateTime.Now;

                    // Day names are built as in AddBoard, here with a conditional: i = 8 gives D09
                    // and i = 9 gives D10, and cdvos and hour carry the same length requirements.
                    for (int i = 0; i < cdvos.Length; ++i)
                    {
                        string s = i < 9 ? "D0" + (i + 1) : "D" + (i + 1);
                        DB.AddParam(oCmd, s, DbType.Int32).Value = cdvos[i];
                        DB.AddParam(oCmd, s + "H", DbType.Double).Value = hour[i];
                    }

                    // A failed update is logged under "UpdBoard" and rethrown, so the caller
                    // gets the exception.
                    try
                    {
                        oCmd.ExecuteNonQuery();
                    }
                    catch (Exception error)
                    {
                        Logger.LogException("UpdBoard", error);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Изменяет фактическое отработанное время
        /// </summary>
        /// <param name="code">Код записи</param>
        /// <param name="days">Дней табеля</param>
        /// <param name="hours">Часов табеля</param>
        /// <param name="handdays">Дни введены вручную</param>
        /// <param name="handhours">Часы введены вручную</param>
        public void UpdFactTime(long code, int days, double hours, bool handdays, bool handhours)
        {
            // Only the fact totals change, so the day columns written by AddBoard or UpdBoard stay
            // as they are.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // Besides DAYS and HOURS, the manual-entry flags and DT_EDIT are rewritten,
                    // and the day columns, schedule and pay type are left untouched.
                    oCmd.CommandText = @"UPDATE ZRPBOARD SET DAYS = :DAYS, HOURS = :HOURS,
                                    HANDDAYS = :HANDDAYS, HANDHOURS = :HANDHOURS, DT_EDIT = :DT_EDIT
                                    WHERE CODE = :CODE";

                    // Parameters are created first and given values afterwards by name; the
                    // outcome is the same as setting Value on the returned parameter as the other
                    // methods do.
                    DB.AddParam(oCmd, "CODE", DbType.Int64);
                    DB.AddParam(oCmd, "DAYS", DbType.Int32);
                    DB.AddParam(oCmd, "HOURS", DbType.Double);
                    DB.AddParam(oCmd, "HANDDAYS", DbType.Int16);
                    DB.AddParam(oCmd, "HANDHOURS", DbType.Int16);
                    DB.AddParam(oCmd, "DT_EDIT", DbType.DateTime);

                    oCmd.Parameters["CODE"].Value = code;
                    oCmd.Parameters["DAYS"].Value = days;
                    oCmd.Parameters["HOURS"].Value = hours;
                    oCmd.Parameters["HANDDAYS"].Value = handdays ? 1 : 0;
                    oCmd.Parameters["HANDHOURS"].Value = handhours ? 1 : 0;
                    oCmd.Parameters["DT_EDIT"].Value = DateTime.Now;

                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Изменяет часы на каждый день табеля
        /// </summary>
        /// <param name="pidboard">Код табеля</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="ptype">Тип владения входа</param>
        /// <param name="pdhour">Часы входа</param>
        /// <param name="phandvo">Внесен ранее</param>
        public void UpdBoardByDay(long pidboard, DateTime pdt_rp, short ptype, double pdhour, bool phandvo)
        {
            // Use this overload when the caller knows the board, date and type but not the detail
            // row's CODE.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // Rows are matched on board, date and type together, so every row sharing
                    // those three values gets the new hours and flag, and nothing is inserted when
                    // none matches.
                    oCmd.CommandText = @"UPDATE ZRPBOARDBYDAY SET DHOUR = :DHOUR, HANDVO = :HANDVO WHERE IDBOARD = :IDBOARD AND DT_RP = :DT_RP AND DTYPE = :DTYPE";

                    DB.AddParam(oCmd, "IDBOARD", DbType.Int64).Value = pidboard;
                    DB.AddParam(oCmd, "DT_RP", DbType.DateTime).Value = pdt_rp;
                    DB.AddParam(oCmd, "DTYPE", DbType.Int16).Value = ptype;
                    DB.AddParam(oCmd, "DHOUR", DbType.Double).Value = pdhour;
                    DB.AddParam(oCmd, "HANDVO", DbType.Int16).Value = phandvo ? 1 : 0;

                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Изменяет часы на каждый день табеля
        /// </summary>
        /// <param name="code">Код записи</param>
        /// <param name="pdhour">Часы входа</param>
        /// <param name="phandvo">Внесен ранее</param>
        public void UpdBoardByDay(long code, double pdhour, bool phandvo)
        {
            // This overload addresses a single detail row by its CODE, such as the value
            // ExistBoardByDay returns.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // Only DHOUR and HANDVO change; IDBOARD, DT_RP and DTYPE of the row are kept.
                    oCmd.CommandText = @"UPDATE ZRPBOARDBYDAY SET DHOUR = :DHOUR, HANDVO = :HANDVO WHERE CODE = :CODE";

                    DB.AddParam(oCmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(oCmd, "DHOUR", DbType.Double).Value = pdhour;
                    DB.AddParam(oCmd, "HANDVO", DbType.Int16).Value = phandvo ? 1 : 0;

                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Устанавливает HANDVO для всех дней за период
        /// </summary>
        /// <param name="pidboard">Код табеля</param>
        /// <param name="pdt_beg">Дата начала периода</param>
        /// <param name="pdt_end">Дата окончания периода</param>
        /// <param name="phandvo">Внесен ранее</param>
        public void UpdBoardByDay(long pidboard, DateTime pdt_beg, DateTime pdt_end, bool phandvo)
        {
            // Only HANDVO changes here, and the hours of each matched row stay as they were.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // The date range is inclusive at both ends: pdt_beg on the 1st and pdt_end on
                    // the 31st covers every day of that month, and pdt_end earlier than pdt_beg
                    // matches nothing.
                    oCmd.CommandText = @"UPDATE ZRPBOARDBYDAY SET HANDVO = :HANDVO WHERE IDBOARD = :IDBOARD AND DT_RP >= :DT_BEG AND DT_RP <= :DT_END";

                    DB.AddParam(oCmd, "IDBOARD", DbType.Int64).Value = pidboard;
                    DB.AddParam(oCmd, "DT_BEG", DbType.DateTime).Value = pdt_beg;
                    DB.AddParam(oCmd, "DT_END", DbType.DateTime).Value = pdt_end;
                    DB.AddParam(oCmd, "HANDVO", DbType.Int16).Value = phandvo ? 1 : 0;

                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Удаляет запись о табеле
        /// </summary>
        /// <param name="code">Код строки</param>
        public void DelBoard(long code)
        {
            // Deletes at most one board, the row whose CODE equals code; a code that matches
            // nothing deletes nothing and raises no error.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // This statement names only ZRPBOARD; detail rows in ZRPBOARDBYDAY that point
                    // to the board through IDBOARD are removed by DelBoardByDays, not here.
                    oCmd.CommandText = @"DELETE FROM ZRPBOARD WHERE CODE = :CODE";
                    DB.AddParam(oCmd, "CODE", DbType.Int64);
                    oCmd.Parameters["CODE"].Value = code;
                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Удаляет запись о табеле
        /// </summary>
        /// <param name="pidpers">Код сотрудника</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="cdvo">Код вида оплаты</param>
        /// <param name="graphic">Графика работ</param>
        public void DelBoard(long pidpers, DateTime pdt_rp, long cdvo, int graphic)
        {
            // Deletes every board row that matches the period date and the non-zero filters, so
            // one call can remove many rows.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // The date is always required; person, pay type and schedule are added only
                    // when non-zero, so DelBoard(0, date, 0, 0) deletes every board for that date
                    // across all people.
                    string sqlComm = @"DELETE FROM ZRPBOARD WHERE DT_RP = :DT_RP";

                    if (pidpers != 0)
                    {
                        sqlComm += " AND IDPERS = " + pidpers.ToString();
                    }

                    if (cdvo != 0)
                    {
                        sqlComm += " AND CDVO = " + cdvo.ToString();
                    }

                    if (graphic != 0)
                    {
                        sqlComm += " AND GRAPHIC = " + graphic.ToString();
                    }

                    oCmd.CommandText = sqlComm;
                    // DT_RP is the only bound parameter, because the other conditions are already
                    // part of the text.
                    DB.AddParam(oCmd, "DT_RP", DbType.DateTime);

                    oCmd.Parameters["DT_RP"].Value = pdt_rp;

                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Удаляет запись о часах на каждый день табеля
        /// </summary>
        /// <param name="code">Код строки</param>
        public void DelBoardByDay(long code)
        {
            // Deletes at most the single detail row with this CODE.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    oCmd.CommandText = @"DELETE FROM ZRPBOARDBYDAY WHERE CODE = :CODE";

                    DB.AddParam(oCmd, "CODE", DbType.Int64);
                    oCmd.Parameters["CODE"].Value = code;
                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Удаляет запись о часах на каждый день табеля
        /// </summary>
        /// <param name="pidboard">Код табеля</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="ptype">Тип владения</param>
        public void DelBoardByDay(long pidboard, DateTime pdt_rp, short ptype)
        {
            // Removes detail rows for one board, one date and one type.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // Deletes every row for the board on that exact date with the given type; rows
                    // of other types on the same date remain.
                    oCmd.CommandText = @"DELETE FROM ZRPBOARDBYDAY WHERE IDBOARD = :IDBOARD AND DT_RP = :DT_RP AND DTYPE = :DTYPE";

                    DB.AddParam(oCmd, "IDBOARD", DbType.Int64);
                    DB.AddParam(oCmd, "DT_RP", DbType.DateTime);
                    DB.AddParam(oCmd, "DTYPE", DbType.Int16);

                    oCmd.Parameters["IDBOARD"].Value = pidboard;
                    oCmd.Parameters["DT_RP"].Value = pdt_rp;
                    oCmd.Parameters["DTYPE"].Value = ptype;

                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Удаляет записи о часах табеля за день
        /// </summary>
        /// <param name="pidboard">Код табеля</param>
        /// <param name="pdt_rp">Дата</param>
        public void DelBoardByDay(long pidboard, DateTime pdt_rp)
        {
            // Removes every detail row of one board on one date.
            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // There is no type condition, so every row of the board on that date goes,
                    // whatever its DTYPE.
                    oCmd.CommandText = @"DELETE FROM ZRPBOARDBYDAY WHERE IDBOARD = :IDBOARD AND DT_RP = :DT_RP";

                    DB.AddParam(oCmd, "IDBOARD", DbType.Int64);
                    DB.AddParam(oCmd, "DT_RP", DbType.DateTime);

                    oCmd.Parameters["IDBOARD"].Value = pidboard;
                    oCmd.Parameters["DT_RP"].Value = pdt_rp;

                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Удаляет записи о часах на каждый день табеля
        /// </summary>
        /// <param name="pidboard">Код табеля</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="ptype">Тип владения</param>
        public void DelBoardByDays(long pidboard, DateTime pdt_rp, List<short> ptype)
        {
            // s collects the comma-separated type list and stays empty when ptype has no elements.
            string s = string.Empty;
            // The base statement covers one board over a date range; the optional type list is
            // appended below before the command is built.
            string sqlText = @"DELETE FROM ZRPBOARDBYDAY WHERE IDBOARD = :IDBOARD AND DT_RP >= :DT_BEG AND DT_RP <= :DT_END";

            // ptype must not be null, since Count is read first; an empty list adds no DTYPE
            // condition, so all types in the range are deleted.
            if (ptype.Count > 0)
            {
                foreach (short type in ptype)
                {
                    // s stays empty until the first element is seen, so that element is written
                    // without a leading comma; for example [1, 3, 4] becomes "1,3,4".
                    if (String.IsNullOrEmpty(s))
                    {
                        s = type.ToString();
                    }
                    else
                    {
                        s += "," + type.ToString();
                    }
                }

                // The joined list comes from short values, so it holds only digits, minus signs
                // and commas, and [1, 3, 4] appends " AND DTYPE IN (1,3,4)".
                sqlText += " AND DTYPE IN (" + s.ToString() + ")";
            }

            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    oCmd.CommandText = sqlText;

                    DB.AddParam(oCmd, "IDBOARD", DbType.Int64);
                    DB.AddParam(oCmd, "DT_BEG", DbType.DateTime);
                    DB.AddParam(oCmd, "DT_END", DbType.DateTime);

                    oCmd.Parameters["IDBOARD"].Value = pidboard;
                    oCmd.Parameters["DT_BEG"].Value = pdt_rp;
                    // The upper bound is pdt_rp plus one calendar month and the test is inclusive:
                    // for pdt_rp on 1 March, DT_END is 1 April, so a row dated exactly 1 April is
                    // deleted too; AddMonths clamps the day, so 31 January gives the last day of
                    // February.
                    oCmd.Parameters["DT_END"].Value = pdt_rp.AddMonths(1);

                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Удаляет записи о часах на каждый день табеля
        /// </summary>
        /// <param name="pidboard">Код табеля</param>
        /// <param name="pdt_rp">Дата периода</param>
        public void DelBoardByDays(long pidboard, DateTime pdt_rp)
        {
            // An empty list means no DTYPE condition, so this removes every detail row of the
            // board from pdt_rp through the same date one month later.
            DelBoardByDays(pidboard, pdt_rp, new List<short>());
        }

        /// <summary>
        /// Проверяет наличие часов в табеле
        /// </summary>
        /// <param name="pidboard">Код табеля</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="ptype">Тип владения</param>
        /// <param name="phandvo">Внесен ранее</param>
        /// <returns>Код записи, если она есть, иначе 0</returns>
        public int ExistBoardByDay(long pidboard, DateTime pdt_rp, short ptype, bool phandvo)
        {
            // result stays 0 unless the query finds a matching row, so 0 is the "not found"
            // answer.
            int result = 0;

            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // MIN(CODE) makes the query return exactly one row whether zero or many rows
                    // match: no match yields NULL, leaving result at 0, and several matches yield
                    // the smallest CODE.
                    oCmd.CommandText = @"SELECT MIN(CODE) from ZRPBOARDBYDAY WHERE IDBOARD = :IDBOARD AND DT_RP = :DT_RP AND DTYPE = :DTYPE AND HANDVO = :HANDVO";

                    DB.AddParam(oCmd, "IDBOARD", DbType.Int64).Value = pidboard;
                    DB.AddParam(oCmd, "DT_RP", DbType.DateTime).Value = pdt_rp;
                    DB.AddParam(oCmd, "DTYPE", DbType.Int16).Value = ptype;
                    // HANDVO is compared as 1 or 0, the same encoding AddBoardByDay and
                    // UpdBoardByDay write.
                    DB.AddParam(oCmd, "HANDVO", DbType.Int16).Value = phandvo ? 1 : 0;

                    object hlp = oCmd.ExecuteScalar();
                    if (hlp != null && hlp != DBNull.Value)
                    {
                        // Convert.ToInt32 throws OverflowException for a CODE outside the int
                        // range, so such a row would raise an error instead of returning a code.
                        result = Convert.ToInt32(hlp);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Проверяет наличие часов в табеле
        /// </summary>
        /// <param name="pidboard">Код табеля</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="ptype">Тип владения</param>
        /// <returns>Код записи, если она есть, иначе 0</returns>
        public int ExistBoardByDay(long pidboard, DateTime pdt_rp, short ptype)
        {
            // result stays 0 unless a matching row is found.
            int result = 0;

            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // Same lookup without the HANDVO condition, so rows with either flag value
                    // count and the smallest matching CODE is returned.
                    oCmd.CommandText = @"SELECT MIN(CODE) from ZRPBOARDBYDAY WHERE IDBOARD = :IDBOARD AND DT_RP = :DT_RP AND DTYPE = :DTYPE";

                    DB.AddParam(oCmd, "IDBOARD", DbType.Int64).Value = pidboard;
                    DB.AddParam(oCmd, "DT_RP", DbType.DateTime).Value = pdt_rp;
                    DB.AddParam(oCmd, "DTYPE", DbType.Int16).Value = ptype;

                    object hlp = oCmd.ExecuteScalar();
                    if (hlp != null && hlp != DBNull.Value)
                    {
                        result = Convert.ToInt32(hlp);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Получает БДТ с начислениями за период
        /// </summary>
        /// <param name="idpers">Код сотрудника</param>
        /// <param name="dt_beg">Дата начала периода</param>
        /// <param name="dt_end">Дата окончания периода</param>
        /// <returns>БДТ с начислениями за период</returns>
        public DataTable GetSumCalcByPeriod(long idpers, DateTime dt_beg, DateTime dt_end)
        {
            // Both bounds are moved to the first of their month: dt_beg 15 March and dt_end 20 May
            // become 1 March and 1 May, so with <= below a row with DT_UP on 2 May is not
            // returned.
            DateTime dateBeg = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            DateTime dateEnd = new DateTime(dt_end.Year, dt_end.Month, 1);
            // A plain DataTable is returned, so its columns and types come from the reader's
            // schema rather than a typed dataset.
            DataTable result = new DataTable();
            string sqlText = string.Empty;
            StringBuilder sqlBuilder = new StringBuilder();

            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // The left outer join keeps every ZRPCALCVO row, with CD_STORNO as DBNull when
                    // no ZRPCALCSTORNO row points to it, and a row matched by several storno rows
                    // appears once per match; VO_TYPE is fixed at 51.
                    sqlText = @"SELECT C.CODE, C.DT_UP, C.CDVO, C.DT_BEG, C.DT_END, S.CD_STORNO
                        FROM ZRPCALCVO C
                          LEFT OUTER JOIN ZRPCALCSTORNO S ON (C.CODE = S.CD_DETAIL)
                        WHERE C.IDPERS = :IDPERS
                          AND C.VO_TYPE = 51
                          AND C.DT_UP >= :DT_BEG
                          AND C.DT_UP <= :DT_END
                        ORDER BY C.CODE";

                    sqlBuilder.Append(sqlText);

                    DB.AddParam(oCmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(oCmd, "DT_BEG", DbType.DateTime).Value = dateBeg;
                    DB.AddParam(oCmd, "DT_END", DbType.DateTime).Value = dateEnd;

                    oCmd.CommandText = sqlBuilder.ToString();

                    // Rows load in CODE order as set by ORDER BY, so the table keeps that order.
                    using (DbDataReader dr = oCmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Получает начисления, с признаком "Профзаболевания"
        /// </summary>
        /// <param name="idpers">Код сотрудника</param>
        /// <param name="dt_beg">Начало периода</param>
        /// <param name="dt_end">Окончание периода</param>
        /// <returns>БДТ с данными</returns>
        public DataTable GetCalcVoPeriodical(long idpers, DateTime dt_beg, DateTime dt_end)
        {
            // Bounds are truncated to the first of their months exactly as in GetSumCalcByPeriod,
            // so DT_UP is compared against first-of-month dates.
            DateTime dateBeg = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            DateTime dateEnd = new DateTime(dt_end.Year, dt_end.Month, 1);
            DataTable result = new DataTable();
            string sqlText = string.Empty;
            StringBuilder sqlBuilder = new StringBuilder();

            using (DbConnection oConn = DB.NewConnect())
            {
                using (DbCommand oCmd = DB.Instance.GetCommand(oConn))
                {
                    // A calculation row is kept only when its pay type has parameter 5 or 8 set to
                    // 1 for the person's organisation; DISTINCT collapses the duplicate that
                    // appears when both parameters match, so each ZRPCALCVO row comes back once.
                    sqlText = @"select DISTINCT ZRPCALCVO.CODE, ZRPCALCVO.CDVO, ZRPCALCVO.DT_UP, 
                               ZRPCALCVO.DAYS, ZRPCALCVO.HOURS, 
                               ZRPCALCVO.DT_BEG, ZRPCALCVO.DT_END, 
                               ZRPCALCVO.STORNOREC
                        from PHYSPERSONS, ZRPCALCVO, ZRPVOPARAMS
                        where PHYSPERSONS.CODE = :IDPERS
                          and ZRPCALCVO.IDPERS = PHYSPERSONS.CODE
                          and ZRPCALCVO.DT_UP >= :DT_BEG
                          and ZRPCALCVO.DT_UP <= :DT_END
                          and ZRPVOPARAMS.FIRM = PHYSPERSONS.IDORG
                          and ZRPVOPARAMS.CDVO = ZRPCALCVO.CDVO
                          and ZRPVOPARAMS.CD_PARAM IN (5, 8)
                          and ZRPVOPARAMS.VAL_PARAM = 1";

                    sqlBuilder.Append(sqlText);

                    DB.AddParam(oCmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(oCmd, "DT_BEG", DbType.DateTime).Value = dateBeg;
                    DB.AddParam(oCmd, "DT_END", DbType.DateTime).Value = dateEnd;

                    oCmd.CommandText = sqlBuilder.ToString();

                    using (DbDataReader dr = oCmd.ExecuteReader())
                    {
                        // No ORDER BY is given, so the row order in the table is whatever the
                        // database returns.
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Получает начисления, с признаком "Профзаболевания"
        /// </summary>
        /// <param name="idpers">Код сотрудника</param>
        /// <param name="dt_beg">Дата периода</param>
        /// <returns>БДТ с данными</returns>
        public DataTable GetCalcVoPeriodical(long idpers, DateTime dt_beg)
        {
            // Passing the same date twice narrows the search to DT_UP equal to the first of
            // dt_beg's month, since both bounds are truncated to that day.
            return GetCalcVoPeriodical(idpers, dt_beg, dt_beg);
        }
    }
}
