/*
 * Runs SELECT queries for payroll reports against person, history, calculation, timesheet and
 * configuration tables, and returns each result as a new DataTable. Every method takes a
 * connection from DB.NewConnect and a command from DB.Instance.GetCommand inside using blocks,
 * adds its named parameters, sets CommandText from the assembled SQL and loads the reader into the
 * table. Comma-separated lists of status, payment-type or person codes are first split by
 * BindInList, which adds one parameter per item to the same command and returns the placeholder
 * string that is spliced into an IN clause. For that reason BindInList must run on the command
 * before the SQL text that uses its result is built. Department and person filters are appended
 * only when given. FillDsFromCfgTree walks a parent-child configuration table in memory with
 * BindNodeRecursive between its two queries; no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;

using ZvData;

namespace PayPublishedObjects.Calculation
{

    public partial class PayCalcZvitDB
    {
        /// <summary>
        /// Выбор информации о сотруднике
        /// </summary>
        public System.Data.DataTable FillHoursFotForYear(long orgId, DateTime begDate, DateTime period, string listSpSostVo)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            // The using blocks dispose the command and then the connection when the method leaves,
            // including when the query throws.
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // The placeholder string returned here, such as :SPS0,:SPS1, appears in two IN
                    // clauses below, so each status code is tested both against the history row
                    // and against the current PHYSPERSONS row.
                    listSpSostVo = BindInList(cmd, "SPS", listSpSostVo);
                    // HOURS adds up the 31 per-day hour columns of one ZRPBOARD row, so a month
                    // with 8 in d01h to d20h and 0 elsewhere gives 160; under SQL rules a NULL in
                    // any day column makes HOURS NULL. DISTINCT folds rows with equal code, TN and
                    // HOURS into one. Only months where the history row has a listed SPSOST and
                    // DT_RP lies from begDate to period are kept. For the month equal to period,
                    // the person's current SPSOST must also be listed, while earlier months need
                    // only the history match.
                    sql =
@"SELECT distinct G.code, T.TN AS TN,
                                (G.d01h + G.d02h + G.d03h + G.d04h + G.d05h + G.d06h + G.d07h + G.d08h + G.d09h + G.d10h +
G.d11h + G.d12h + G.d13h + G.d14h + G.d15h + G.d16h + G.d17h + G.d18h + G.d19h + G.d20h +
G.d21h + G.d22h + G.d23h + G.d24h + G.d25h + G.d26h + G.d27h + G.d28h + G.d29h + G.d30h + G.d31h) as HOURS
                        FROM (SELECT  P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                JOIN PHYSPERSONS P ON T.CODE = P.CODE
                                JOIN ZRPLICHISTORY H ON P.CODE = H.IDPERS 
                                JOIN ZRPBOARD G ON H.IDPERS = G.IDPERS
                        WHERE 
                          H.SPSOST IN (" + listSpSostVo + @") 
                          AND (G.DT_RP <> :PERIOD OR P.SPSOST IN (" + listSpSostVo + @"))
                          AND H.DT_RP = G.DT_RP
                          AND G.DT_RP >=:DT_BEG
                          AND G.DT_RP <=:PERIOD
                        ";

                    sbBlock.Append(sql);
                    // IDORG limits people to the organisation; DT_BEG and PERIOD are inclusive
                    // bounds on the board month, and PERIOD also picks out the month that gets the
                    // extra current-status check.
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    ZvData.DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = begDate;
                    ZvData.DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = period;

                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        // DataTable.Load takes its column names from the SQL aliases, so callers
                        // find the columns as code, TN and HOURS.
                        dt.Load(reader);
                    }
                }
            }
            // With no matching rows the table still carries the selected columns and has zero
            // rows.
            return dt;
        }



        /// <summary>
        /// Выбор информации о сотруднике
        /// </summary>
        public System.Data.DataTable FillDsCntUnitHours(long orgId, DateTime period,
                                                        string listSpSostVo, string listVo, string sPers, int depid)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // Both lists are bound before the SQL is assembled because their placeholder
                    // strings go into the text; the distinct prefixes SPS, LVO and PRS keep the
                    // generated names apart, for example :SPS0 and :LVO0 on the same command.
                    listSpSostVo = BindInList(cmd, "SPS", listSpSostVo);
                    listVo = BindInList(cmd, "LVO", listVo);
                    // Returns the ZRPCALCVO rows of the organisation's people whose current SPSOST
                    // in PHYSPERSONS is listed, whose payment type CDVO is listed, and whose DT_UP
                    // equals the period exactly.
                    sql =
@"SELECT T.CODE AS CODE,
                                T.FIRM AS FIRM,
                                T.TN AS TN,
                                Z.DT_RP AS DT_RP,
                                Z.DT_UP AS DT_UP,
                                Z.DAYS AS DAYS,  
                                Z.HOURS AS HOURS,
                                Z.RSUM AS RSUM,
                                Z.ASSOCIATED AS ASSOCIATED,
                                Z.TMPDAYS AS TMPDAYS,
                                Z.TMPHOURS AS TMPHOURS,
                                Z.CDVO AS CDVO
                          FROM (SELECT  P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                join PHYSPERSONS P ON T.CODE = P.CODE
                                join ZRPCALCVO Z  ON P.CODE = Z.IDPERS
                                WHERE
                                P.SPSOST IN (" + listSpSostVo + @") 
                                AND Z.DT_UP =:DT_BEG
                                AND Z.CDVO IN (" + listVo + ")";

                    // A depid of 0 means every department, so the filter and its parameter are
                    // added only for a non-zero value.
                    if (depid != 0)
                    {
                        sql = sql + " AND P.DEPID = :DEPID";
                        ZvData.DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;

                    }
                    // A null or empty sPers keeps every person. Otherwise it is parsed like the
                    // other lists, so text that is not numbers or quoted strings separated by
                    // commas throws ArgumentException before any query runs.
                    if (!string.IsNullOrEmpty(sPers))
                    {
                        sPers = BindInList(cmd, "PRS", sPers);
                        sql = sql + " AND P.CODE IN (" + sPers + ")";
                    }
                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    // The period goes into the parameter named DT_BEG, which the SQL compares with
                    // Z.DT_UP for equality.
                    ZvData.DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = period;

                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// Выбирает значения ТН для начисления  (В Зарплате)
        /// </summary>
        /// <param name="listSpSostVo">Спис-е типов сотрудников в строчном варианте (напр. "1,4,6") без кавычек </param>
        /// <param name="listVo">Спис-е типов выплат в строчном варианте (напр. "'Аванс в денежной форме','Выплата в денежной форме','Заработная плата'") в кавычках</param>
        public System.Data.DataTable FillDsCntUnitHoursFromHistory(long orgId, DateTime period,
                                                        string listSpSostVo, string listVo)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    listSpSostVo = BindInList(cmd, "SPS", listSpSostVo);
                    listVo = BindInList(cmd, "LVO", listVo);
                    // Unlike FillDsCntUnitHours, the status test uses the ZRPLICHISTORY row of the
                    // same month as the payment (H.DT_RP = Z.DT_UP) rather than the current status
                    // in PHYSPERSONS. A payment is therefore kept when the person had a listed
                    // status in that month, even if the status has changed since.
                    sql =
@"SELECT T.CODE AS CODE,
                                T.FIRM AS FIRM,
                                T.TN AS TN,
                                Z.DT_RP AS DT_RP,
                                Z.DT_UP AS DT_UP,
                                Z.DAYS AS DAYS,  
                                Z.HOURS AS HOURS,
                                Z.RSUM AS RSUM,
                                Z.ASSOCIATED AS ASSOCIATED,
                                Z.TMPDAYS AS TMPDAYS,
                                Z.TMPHOURS AS TMPHOURS,
                                Z.CDVO AS CDVO
                          FROM (SELECT  P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                join ZRPLICHISTORY H ON T.CODE = H.IDPERS 
                                join ZRPCALCVO Z  ON T.CODE = Z.IDPERS
                                WHERE
                                    H.SPSOST IN (" + listSpSostVo + @") 
                                AND H.DT_RP=Z.DT_UP
                                AND Z.DT_UP >= :DT_PER       
                                AND Z.DT_UP <= :DT_BEG
                                AND Z.CDVO IN (" + listVo + ")";
                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    ZvData.DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = period;
                    // DT_PER is 1 January of the period's year, so the range runs from the start
                    // of that year up to period inclusive. For a period in March, rows with DT_UP
                    // from 1 January to the period date of that year are returned.
                    ZvData.DB.AddParam(cmd, "DT_PER", DbType.DateTime).Value = new DateTime(period.Year, 1, 1);

                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Выбирает значения ТН для начисления (исключаются ТН за пределами переданного интервала)
        /// В результат попадают ТН только того типа, которые переданы
        /// </summary>
        /// <param name="listSpSostVo">Спис-е типов сотрудников в строчном варианте (напр. "1,4,6") без кавычек </param>
        /// <param name="listVo">Спис-е типов выплат в строчном варианте (напр. "'Аванс в денежной форме','Выплата в денежной форме','Заработная плата'") в кавычках</param>
        public System.Data.DataTable FillDsCntUnitHoursFromHistory(long orgId, DateTime period, DateTime period_end,
                                                        string listSpSostVo, string listVo, string sPers, int depid)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    listSpSostVo = BindInList(cmd, "SPS", listSpSostVo);
                    listVo = BindInList(cmd, "LVO", listVo);
                    // DEPID is carried in the inner select so the optional department filter below
                    // can refer to T.DEPID, since this query joins no PHYSPERSONS alias P.
                    sql =
@"SELECT T.CODE AS CODE,
                                T.FIRM AS FIRM,
                                T.TN AS TN,
                                Z.DT_RP AS DT_RP,
                                Z.DT_UP AS DT_UP,
                                Z.DAYS AS DAYS,  
                                Z.HOURS AS HOURS,
                                Z.RSUM AS RSUM,
                                Z.ASSOCIATED AS ASSOCIATED,
                                Z.TMPDAYS AS TMPDAYS,
                                Z.TMPHOURS AS TMPHOURS,
                                Z.CDVO AS CDVO
                          FROM (SELECT  P.CODE AS CODE,
                                        P.DEPID AS DEPID,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                join ZRPLICHISTORY H ON T.CODE = H.IDPERS 
                                join ZRPCALCVO Z  ON T.CODE = Z.IDPERS
                                WHERE
                                    H.SPSOST IN (" + listSpSostVo + @") 
                                AND H.DT_RP=Z.DT_UP
                                AND Z.DT_UP >= :DT_BEG
                                AND Z.DT_UP <= :DT_END
                                AND Z.CDVO IN (" + listVo + ")";
                    // A depid of 0 skips the department filter, as in FillDsCntUnitHours.
                    if (depid != 0)
                    {
                        sql = sql + " AND T.DEPID = :DEPID";
                        ZvData.DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;

                    }
                    if (!string.IsNullOrEmpty(sPers))
                    {
                        sPers = BindInList(cmd, "PRS", sPers);
                        // The person filter tests T.CODE, so sPers holds person codes, not TN
                        // values.
                        sql = sql + " AND T.CODE IN (" + sPers + ")";
                    }
                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    // Both bounds are inclusive, so payments with DT_UP equal to period or to
                    // period_end are kept; a period later than period_end yields no rows.
                    ZvData.DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = period;
                    ZvData.DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = period_end;
                    
                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// Выбор информации о стронированных днях и часах
        /// </summary>
        public System.Data.DataTable FillDsStornedDaysHours(long code)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // SELECT * returns every ZRPCALCSTORNO column, so the shape of the table
                    // follows the database table. Rows are matched on CD_DETAIL only, so a code
                    // that appears only as CD_STORNO returns nothing.
                    sql =
@"SELECT * 
                         FROM ZRPCALCSTORNO
                         WHERE CD_DETAIL = :CODE";

                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;            
        }

        /// <summary>
        /// Разбирает список значений (числа или строки в кавычках через запятую)
        /// и возвращает список параметров для IN
        /// </summary>
        private static string BindInList(DbCommand cmd, string prefix, string list)
        {
            // Walks the list once, one character at a time. Each item is either a single-quoted
            // string, in which two quotes in a row stand for one quote character, or an integer.
            // Each item gets a parameter named prefix plus a running index and the placeholder
            // :name in the returned string. With prefix LVO, the input 'A', 'It''s' adds String
            // parameters LVO0 = A and LVO1 = It's and returns :LVO0,:LVO1. With prefix SPS, the
            // input 1, 4 ,6 adds Int64 values 1, 4 and 6 and returns :SPS0,:SPS1,:SPS2.
            var names = new StringBuilder();
            // A null list adds no parameters and returns an empty string, which the caller splices
            // into its IN clause as it is. An empty or whitespace-only list gives the same result
            // because the loop ends before any item is read.
            if (list == null)
                return string.Empty;
            int pos = 0;
            int idx = 0;
            while (pos < list.Length)
            {
                while (pos < list.Length && char.IsWhiteSpace(list[pos])) pos++;
                // This break also accepts a trailing comma: for the input 1, the item 1 is bound,
                // the comma is consumed, and the loop stops here without a second item.
                if (pos >= list.Length) break;
                // idx counts items from 0, so the names are prefix0, prefix1 and so on, in the
                // order the items appear.
                string name = prefix + idx++;
                if (list[pos] == '\'')
                {
                    var value = new StringBuilder();
                    pos++;
                    while (true)
                    {
                        // Reaching the end of the list inside quotes throws, so 'abc with no
                        // closing quote is rejected.
                        if (pos >= list.Length)
                            throw new ArgumentException("Unterminated literal in list", "list");
                        if (list[pos] == '\'')
                        {
                            // A doubled quote is read as one quote character and scanning goes on;
                            // a single quote closes the literal and is consumed.
                            if (pos + 1 < list.Length && list[pos + 1] == '\'')
                            {
                                value.Append('\'');
                                pos += 2;
                                continue;
                            }
                            pos++;
                            break;
                        }
                        // Commas and spaces inside quotes belong to the value, so 'a, b' is one
                        // item with the value a, b.
                        value.Append(list[pos++]);
                    }
                    ZvData.DB.AddParam(cmd, name, DbType.String).Value = value.ToString();
                }
                else
                {
                    // An unquoted item runs to the next comma or whitespace character.
                    int start = pos;
                    while (pos < list.Length && list[pos] != ',' && !char.IsWhiteSpace(list[pos])) pos++;
                    long number;
                    // The whole item must parse as an Int64 in the invariant culture. A leading
                    // sign is allowed, so -3 is accepted, but 1.5, abc, or the empty item produced
                    // by ,, throws ArgumentException.
                    if (!long.TryParse(list.Substring(start, pos - start), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                        throw new ArgumentException("Invalid value in list", "list");
                    ZvData.DB.AddParam(cmd, name, DbType.Int64).Value = number;
                }
                while (pos < list.Length && char.IsWhiteSpace(list[pos])) pos++;
                // After an item, only whitespace, one comma or the end may follow; 1 2 throws here
                // because the character after the spaces is 2, not a comma.
                if (pos < list.Length)
                {
                    if (list[pos] != ',')
                        throw new ArgumentException("Invalid list separator", "list");
                    pos++;
                }
                // Placeholders are joined with commas in item order, the same order in which the
                // parameters were added.
                if (names.Length > 0)
                    names.Append(",");
                names.Append(":").Append(name);
            }
            return names.ToString();
        }

        /// <summary>
        /// Depth first: for each row whose NUM_PARENT equals this node's NUM, adds that row's CODE
        /// to lst and then descends into the row's own children, so a child's whole subtree is
        /// listed before its next sibling. With rows NUM 2 and 3 under NUM 1 and row NUM 4 under
        /// NUM 2, starting from NUM 1 fills lst with the CODEs of rows 2, 4 and 3 in that order.
        /// </summary>
        void BindNodeRecursive(System.Data.DataRow node, System.Data.DataTable dtSource, List<int> lst)
        {
            foreach (var sr in dtSource.Select(@"NUM_PARENT=" + node["NUM"]))
            {
                lst.Add(Convert.ToInt32(sr["CODE"]));
                BindNodeRecursive(sr, dtSource, lst);
            }
        }

        /// <summary>
        /// Выбор информации о периодах из конфигурации в формате дерева
        /// </summary>
        public System.Data.DataTable FillDsFromCfgTree(long orgId, string formCode, int num)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // Loads every node of the form that has a parent, so the tree below num can be
                    // walked in memory without one query per level.
                    sql =
@"SELECT ch.CODE,ch.num_parent, ch.num, ch.ID FROM ZRPHBREPCFG ch
                         WHERE ch.FORM = :FORM AND ch.NUM_PARENT IS NOT NULL";

                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;

                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            // The walk starts from the rows directly under num; each is added and then its
            // descendants follow, so cdsCodes ends up holding the CODE of every node below num at
            // any depth, but not num's own row.
            var cdsCodes = new List<int>();
            foreach (var dr in dt.Select(@"NUM_PARENT = " + num))
            {
                cdsCodes.Add(Convert.ToInt32(dr["CODE"]));
                BindNodeRecursive(dr, dt, cdsCodes);
            }
            // strIn joins the collected codes as text, for example codes 12, 15 and 7 give
            // 12,15,7. These values are ints, so they go into the IN list without BindInList.
            var strIn = string.Empty;
            foreach (int intEl in cdsCodes)
            {
                // If no node hangs under num, strIn stays empty here and is set to NULL below, so
                // the second query returns no rows.
                if (string.IsNullOrEmpty(strIn))
                    strIn = intEl.ToString();
                else
                {
                    strIn = strIn + "," + intEl;
                }
            }
            if (string.IsNullOrEmpty(strIn))
                strIn = "NULL";
            var dsTmp = new DataTable();
            sbBlock = new StringBuilder();
            // The second query runs on a new connection after the first has been disposed, with a
            // fresh builder and command.
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // The LEFT JOIN keeps every selected node even when ZRPREPCFG has no row for
                    // this firm, in which case cdvo is null. A node linked to several ZRPREPCFG
                    // rows appears once per row.
                    sql =
@"SELECT tr.code, tr.ID, cf.cdvo FROM
                            (SELECT ch.CODE, ch.ID FROM ZRPHBREPCFG ch
                             WHERE ch.form = :FORM AND ch.code in (" + strIn + @")) tr
                           LEFT JOIN ZRPREPCFG cf  ON   tr.CODE = cf.HBREP  AND cf.firm=:FIRM";

                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    ZvData.DB.AddParam(cmd, "FIRM", DbType.Int64).Value = orgId;
                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dsTmp.Load(reader);
                    }
                }
            }
            return dsTmp;
        }


        /// <summary>
        /// Выбор информации о периодах из конфигурации в формате дерева
        /// </summary>
        public System.Data.DataTable FillDsFromCfgTree(long orgId, string formCode, int NumP, int Num)
        {
            string sql = string.Empty;
            var sbBlock = new StringBuilder();

            var dsTmp = new DataTable();
            sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // Takes only the nodes of the form with exactly this NUM_PARENT and NUM,
                    // without walking descendants, and pairs them with this firm's ZRPREPCFG rows
                    // as the other overload does. Unlike that overload, the result has no ID
                    // column.
                    sql =
@"SELECT tr.code, cf.cdvo FROM
                            (SELECT ch.CODE FROM ZRPHBREPCFG ch
                            WHERE ch.FORM = :FORM AND ch.NUM_PARENT = :NUM_P AND ch.NUM= :NUM) tr
                           LEFT JOIN ZRPREPCFG cf  ON   tr.CODE = cf.HBREP  AND cf.firm=:FIRM";

                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "FIRM", DbType.Int64).Value = orgId;
                    ZvData.DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    ZvData.DB.AddParam(cmd, "NUM_P", DbType.Int32).Value = NumP;
                    ZvData.DB.AddParam(cmd, "NUM", DbType.Int32).Value = Num;

                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dsTmp.Load(reader);
                    }
                }
            }
            return dsTmp;
        }



		/// <summary>
		/// Выбор информации о начислениях 
		/// </summary>
		public System.Data.DataTable FillDsCalc(long orgId, DateTime dt_beg, DateTime dt_rp)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // RSUM is set to 0 only for rows whose CDVO is the firm's ZRPVO entry with NUM
                    // 10, whose DT_RP equals dt_rp and whose DT_UP is later than dt_rp; every
                    // other row keeps its stored RSUM. Such a row with DT_UP one month after dt_rp
                    // returns 0, while the same row with DT_UP on or before dt_rp returns its sum.
                    sql =
@"SELECT ph.TN, 
                                ph.GRAPHIC,
                                cv.DT_RP, 
                                cv.CDVO,
                                cv.STATUSIMPORT,
                                cv.INTT,
                                cv.STORNOREC,
                                cv.DT_BEG,
                                cv.DT_END,
                                cv.DT_UP,
                                cv.DAYS,
                                cv.HOURS,
                                CASE WHEN (cv.CDVO = (SELECT CODE FROM ZRPVO WHERE FIRM=:IDORG AND NUM=10) AND cv.DT_RP = :PERIOD) THEN
                                                               (case when cv.DT_UP <= :PERIOD THEN cv.RSUM 
                                                                ELSE 0 
                                                                end )
                                ELSE cv.RSUM 
                                END AS RSUM
                        FROM ZRPCALCVO cv JOIN PHYSPERSONS ph ON cv.IDPERS = ph.CODE
                                          join zrpvo ZV on cv.cdvo=zv.code
                        WHERE     
                              ph.IDORG = :IDORG
                              AND (ph.notused is null or ph.notused = 0)
                              AND ((cv.DT_RP  >= :DT_BEG AND cv.DT_RP  <= :PERIOD AND zv.num not in (10, 41, 487, 488, 399)) or  (cv.DT_UP  >= :DT_BEG AND cv.DT_UP  <= :PERIOD AND zv.num in (10, 41, 487, 488, 399)))
                              AND cv.VO_TYPE = 51
                        ORDER BY ph.TN, cv.DT_RP";
                    // отпуск и компенсация отметаются по дате выплаты
                    sbBlock.Append(sql);
                    // Payment types whose ZRPVO num is 10, 41, 487, 488 or 399 are selected by
                    // DT_UP, and all others by DT_RP, in both cases from dt_beg to dt_rp
                    // inclusive. Only VO_TYPE 51 rows of persons whose notused is null or 0 are
                    // kept, ordered by TN and DT_RP.
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    ZvData.DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dt_beg;
                    ZvData.DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = dt_rp;

                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Выбор информации о начислениях со связями сторно
        /// </summary>
        public System.Data.DataTable FillDsVirtualCalc(long orgId, DateTime dt_beg, DateTime dt_end)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // The outer join matches each ZRPCALCVO row against ZRPCALCSTORNO on either
                    // CD_DETAIL or CD_STORNO. A row with no link comes back once, with null
                    // CD_DETAIL and CD_STORNO, and a row in several links comes back once per
                    // link; ordering by CODE keeps those copies together. Unlike FillDsCalc,
                    // persons are not filtered on notused.
                    sql =
@"SELECT cv.CODE, 
                                ph.TN AS TN, 
                                cv.DT_UP AS DT_UP, 
                                cv.CDVO AS CDVO,
                                cv.DT_BEG AS DT_BEG,
                                cv.DT_END AS DT_END,
                                zs.CD_DETAIL AS CD_DETAIL, 
                                zs.CD_STORNO AS CD_STORNO
                        FROM ZRPCALCVO cv JOIN PHYSPERSONS ph ON cv.IDPERS = ph.CODE
                                          LEFT OUTER JOIN ZRPCALCSTORNO zs ON cv.CODE = zs.CD_DETAIL OR cv.CODE = zs.CD_STORNO
                        WHERE
                              ph.IDORG = :IDORG
                              AND cv.DT_UP  >= :DT_BEG
                              AND cv.DT_UP  <= :DT_END
                              AND cv.VO_TYPE = 51
                        ORDER BY cv.CODE";
                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    ZvData.DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dt_beg;
                    ZvData.DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dt_end;

                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// Выбор информации из истории за период
        /// </summary>
        public System.Data.DataTable FillDsHistory(long orgId, DateTime dt_beg, DateTime dt_end)
        {


            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // H.* adds every ZRPLICHISTORY column after FIRM and TN, so the columns follow
                    // the database table. The query keeps history months from dt_beg to dt_end
                    // inclusive, leaves out persons whose notused is non-zero, and orders rows by
                    // TN and then month.
                    sql =
@"SELECT P.IDORG AS FIRM,
                                P.TN AS TN,   
                                H.*  
                        FROM  PHYSPERSONS P JOIN ZRPLICHISTORY H ON P.CODE = H.IDPERS
                        WHERE P.IDORG = :IDORG
                              AND H.DT_RP >= :DT_BEG
                              AND H.DT_RP <= :DT_END
                              AND (P.notused is null or P.notused = 0)							  
                        ORDER BY P.TN, H.DT_RP";
                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    ZvData.DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dt_beg;
                    ZvData.DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dt_end;

                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;

        }



        /// <summary>
        /// Выбор информации из истории за определенный месяц
        /// </summary>
        public System.Data.DataTable FillDsHistory(long orgId, int persTn, DateTime dt_beg)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // Returns the history rows of one person, found by TN within the organisation,
                    // for exactly the month dt_beg. Unlike the range overload, it does not filter
                    // on notused.
                    sql =
@"SELECT P.IDORG AS FIRM,
                                P.TN AS TN,   
                                H.*  
                        FROM  PHYSPERSONS P JOIN ZRPLICHISTORY H ON P.CODE = H.IDPERS
                        WHERE P.IDORG = :IDORG
                              AND P.TN=:TN 
                              AND H.DT_RP = :DT_BEG
                        ORDER BY P.TN, H.DT_RP";
                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    // The int TN is passed as an Int64 parameter.
                    ZvData.DB.AddParam(cmd, "TN", DbType.Int64).Value = persTn;
                    ZvData.DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dt_beg;
                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;

        }

        /// <summary>
        /// Выбор информации по графикам 
        /// </summary>
        public System.Data.DataTable FillDsGraphic(long orgId, DateTime begDate, DateTime endDate)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // Each ZRPBOARD row gives the fact days and hours. The left join adds the plan
                    // days and hours of the person's GRAPHIC for the same firm and month, or nulls
                    // when no plan row exists. SPSOST comes back as TYPE.
                    sql =
@"SELECT P.TN AS TN,
                                P.SPSOST AS TYPE, 
                               B.DT_RP AS DT_RP, 
                               B.DAYS AS FACTDAYS, 
                               B.HOURS AS FACTHOURS,
                               G.DAYS AS PLANDAYS,  
                               G.HOURS AS PLANHOURS
                        FROM  PHYSPERSONS P join ZRPBOARD B ON P.CODE = B.IDPERS 
                                            LEFT OUTER JOIN ZRPHBGRAPHICPLAN G ON (G.FIRM = P.IDORG AND
                                                                                   G.GRAPHIC = P.GRAPHIC AND
                                                                                   G.DT_RP = B.DT_RP)
                        WHERE P.IDORG = :IDORG
                          AND (P.notused is null or P.notused = 0)";
                    // Keeps persons whose DATEADD is before DT_RP plus one month, written in the
                    // date syntax of the DbKind in use; the last branch, for any other kind, adds
                    // an interval literal. With DT_RP on the 1st of March, DATEADD must fall
                    // before the 1st of April.
                    if (ZvData.DB.DbKind == ZvitServerData.RDBMS.MSSQLSERVER)
                        sql = sql + " AND P.DATEADD < DATEADD(MONTH, 1, B.DT_RP) ";
                    else if (ZvData.DB.DbKind == ZvitServerData.RDBMS.ORACLE)
                        sql = sql + " AND P.DATEADD < ADD_MONTHS(B.DT_RP,1) ";
                    else
                        sql = sql + @" AND P.DATEADD < B.DT_RP + interval '1 month' ";

                    // Each branch above ends with a space because this fragment starts directly
                    // with AND. Persons stay while DATEEND is null or not before the board month.
                    sql = sql + @"AND ((P.DATEEND IS NULL) OR (P.DATEEND >= B.DT_RP))
                          AND B.DT_RP >= :BEG_DT
                          AND B.DT_RP <= :END_DT";

                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    ZvData.DB.AddParam(cmd, "BEG_DT", DbType.DateTime).Value = begDate;
                    ZvData.DB.AddParam(cmd, "END_DT", DbType.DateTime).Value = endDate;
                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;

        }


        /// <summary>
        /// Выбор список рабочих дней и часов для одного сотрудника в пределах года
        /// </summary>
        public System.Data.DataTable FillDsZBoard(long orgId, long tn, DateTime period)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    sql = @"SELECT ph.IDORG, 
                                ph.TN,
                                zb.* 
                       FROM PHYSPERSONS ph join ZRPBOARD zb  ON ph.CODE = zb.IDPERS 
                       WHERE ph.IDORG = :IDORG
                         AND (ph.notused is null or ph.notused = 0)
                         AND ph.TN = :TN
                         AND zb.DT_RP >= :BEG_DT
                         AND zb.DT_RP <= :END_DT
                       ORDER BY zb.DT_RP";
                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    ZvData.DB.AddParam(cmd, "TN", DbType.Int64).Value = tn;
                    // The range is always the calendar year of period, from 1 January to 31
                    // December, whatever the month and day of period.
                    ZvData.DB.AddParam(cmd, "BEG_DT", DbType.DateTime).Value = new DateTime(period.Year, 1, 1);
                    ZvData.DB.AddParam(cmd, "END_DT", DbType.DateTime).Value = new DateTime(period.Year, 12, 31);
                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// ВыбТН для отчета 4ФСС-векселя на оплату медикаментов, выписанные для лечения лиц
		/// (отчет за период (год))
        /// </summary>
        public System.Data.DataTable FillDsFssMed(long orgId, DateTime periodBeg, DateTime periodEnd, long Vo)
        {
            var dt = new DataTable();
            string sql = string.Empty;
            var sbBlock = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(con))
                {
                    // GROUP BY returns each person once, however many ZRPCALCVO rows of payment
                    // type Vo fall between periodBeg and periodEnd inclusive. Persons with no such
                    // row, and persons whose notused is non-zero, are absent.
                    sql = @"SELECT T.TN AS TN,
                                T.CODE AS PCODE
                         FROM
                          (SELECT  P.CODE AS CODE,
                                   P.IDORG AS FIRM,
                                   P.TN AS TN
                           FROM  PHYSPERSONS P
                           WHERE P.IDORG = :IDORG AND (P.notused is null or P.notused = 0)) T 
                           join ZRPCALCVO Z  ON T.CODE = Z.IDPERS
                         WHERE
                                    Z.DT_RP >=:DT_BEG 
                                AND Z.DT_RP <=:DT_END
                                AND Z.CDVO = :VO
                         GROUP BY T.TN,T.CODE";
                    sbBlock.Append(sql);
                    ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    ZvData.DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = periodBeg;
                    ZvData.DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = periodEnd;
                    ZvData.DB.AddParam(cmd, "VO", DbType.Int64).Value = Vo;
                    cmd.CommandText = sbBlock.ToString();
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

    }
}
