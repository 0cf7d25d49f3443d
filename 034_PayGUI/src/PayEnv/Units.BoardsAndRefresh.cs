using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using PayData;
using static PayData.Boards;
using static PayData.Graphic;
using static PayData.LicSchet;
using static PayData.Vos;
using PayGUI.PayTools.Params;
using PayInterface;
using PayInterface.Envr;
using ZvitClientInterface.Client;
using MELVILIA.Config;

namespace PayGUI.PayEnv
{
    public partial class Units
    {
        /// <summary>
        /// Выложить данные табеля для сотрудника во временную таблицу
        /// </summary>
        /// <param name="person">Сотрудник</param>
        /// <param name="item">Данные табеля</param>
        public void BoardToRow(LICSCHETRow person, BoardItem item)
        {
            // Nothing happens when there is no item or the board table was never loaded.
            if (item == null || zrpBoard == null)
            {
                return;
            }
            int
                day,
                cdvo;
            DataRow row;
            string
                fld_vo,
                fld_hour,
                fld_symb;

            // Only the first row matching both IDPERS and the graphic is filled, and the method
            // returns right after it. A null or DBNull id or graphic reads as 0.
            foreach (DataRow row_find in zrpBoard.Rows)
            {
                int idpers = row_find["IDPERS"] == DBNull.Value ? 0 : int.Parse(row_find["IDPERS"].ToString());
                cdvo = row_find[zrpLicSchet.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(row_find[zrpLicSchet.GRAPHICColumn.ColumnName].ToString());

                if (idpers == item.IdPers && cdvo == item.Graphic)
                {
                    row = row_find;

                    if (zrpBoard.Columns.Contains(zrpLicSchet.CDVOColumn.ColumnName))
                    {
                        //даблируем цдво графика
                        row[zrpLicSchet.CDVOColumn.ColumnName] = person[zrpLicSchet.CDVOColumn.ColumnName];
                    }
                    if (zrpBoard.Columns.Contains(zrpLicSchet.SALARYColumn.ColumnName))
                    {
                        //даблируем ставку (зарплату) из лицевого счета
                        row[zrpLicSchet.SALARYColumn.ColumnName] = person[zrpLicSchet.SALARYColumn.ColumnName];
                    }

                    if (zrpBoard.Columns.Contains(zrpLicSchet.GRAPHICColumn.ColumnName))
                    {
                        row[zrpLicSchet.GRAPHICColumn.ColumnName] = item.Graphic;
                    }

                    // The plan comes from the graphic and period of the item. Row 0 is read
                    // without a count check, so an empty plan table throws here.
                    PayData.Graphic.PLANTIMEDataTable plan = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetPlanTime(Globals.CurrentFirm, item.Graphic, item.Dt_rp, Env.Instance().EnvUAcc._UserID);
                    if (zrpBoard.Columns.Contains("PLANDAYS"))
                    {
                        row["PLANDAYS"] = plan[0]["DAYS"];
                    }
                    if (zrpBoard.Columns.Contains("PLANHOURS"))
                    {
                        row["PLANHOURS"] = plan[0]["HOURS"];
                    }
                    if (zrpBoard.Columns.Contains("FACTDAYS"))
                    {
                        row["FACTDAYS"] = item.FactTime.Days;
                    }
                    if (zrpBoard.Columns.Contains("FACTHOURS"))
                    {
                        row["FACTHOURS"] = item.FactTime.Hours;
                    }
                    if (zrpBoard.Columns.Contains("ISSUM"))
                    {
                        row["ISSUM"] = item.IsSum;
                    }
                    if (zrpBoard.Columns.Contains("ISRECALCMN"))
                    {
                        row["ISRECALCMN"] = item.IsRecalcMN;
                    }
                    if (zrpBoard.Columns.Contains("DT_EDIT"))
                    {
                        row["DT_EDIT"] = item.Dt_edit;
                    }

                    ScViewItem scheme = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.Board);//выбранная схема табеля
                    // cdvo is reused here to hold the row's CODE, so from this point on it is the
                    // board code passed to ExistBoardByDay, not the graphic value matched above.
                    cdvo = row["CODE"] == DBNull.Value ? 0 : int.Parse(row["CODE"].ToString());
                    IPayBoards brd = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;

                    int
                        vo = 0;
                    double
                        hour = 0;

                    // The loop covers every calendar day of the month starting at Dt_rp, so the
                    // day count follows the month length (28 to 31). Fields for days past month
                    // end are left untouched. This assumes Dt_rp is the first of the month; a
                    // later start day would skip the early days.
                    for (DateTime date = item.Dt_rp; date < item.Dt_rp.AddMonths(1); date = date.AddDays(1))
                    {
                        day = date.Day;

                        fld_vo = GetNameByDay(day, BOARD_FLD.VO);
                        fld_hour = GetNameByDay(day, BOARD_FLD.HOUR);
                        fld_symb = GetNameByDay(day, BOARD_FLD.SYMBOL);

                        //Часы
                        // hour is read for every day, so the pre-holiday check below sees this
                        // day's hours even when the board table has no hour column for it.
                        hour = item.get_hour(day);
                        if (zrpBoard.Columns.Contains(fld_hour))
                        {
                            row[fld_hour] = hour;
                        }

                        //Буквы
                        if (zrpBoard.Columns.Contains(fld_symb))
                        {
                            //надо определить ЦДВО табеля для выходных дней (если их нет - то какое ecли они есть)
                            if (brd.ExistBoardByDay(cdvo, date, (short)(int)NORM_HOUR.HOLIDAY, false) != 0 || brd.ExistBoardByDay(cdvo, date, (short)(int)NORM_HOUR.HOLIDAY) != 0)
                            {
                                vo = Convert.ToInt32(Period.DAY_TYPE.HOLIDAY);
                            }
                            else if (brd.ExistBoardByDay(cdvo, date, (short)(int)NORM_HOUR.PRE_HOLIDAY, false) != 0 || brd.ExistBoardByDay(cdvo, date, (short)(int)NORM_HOUR.PRE_HOLIDAY) != 0)
                            {
                                // A pre-holiday day shows the pre-holiday type only when no hours
                                // were entered. If hours exist, the day's own pay type from the
                                // item is kept instead.
                                if (hour == 0)
                                {
                                    vo = Convert.ToInt32(Period.DAY_TYPE.PRE_HOLIDAY);
                                }
                                else
                                {
                                    vo = item.get_vo(day);
                                }
                            }
                            else
                            {
                                vo = item.get_vo(day);
                            }
                            row[fld_symb] = scheme.GetSymbol(vo);
                        }

                        //Цифра буквы
                        if (zrpBoard.Columns.Contains(fld_vo))
                        {
                            // vo is written only inside the symbol branch. If the table has a VO
                            // column but no symbol column, the previous day's vo (or 0) is stored.
                            row[fld_vo] = vo;
                        }
                    }

                    return;
                }
            }
        }
        /// <summary>
        /// Впихнуть данные табеля во врем. таблицу
        /// </summary>
        /// <param name="person">Сотрудник</param>
        /// <param name="boards">Данные табель</param>
        /// <returns>Врем. таблица</returns>
        public DataTable BoardToTable(LICSCHETRow person, List<BoardItem> boards)
        {
            int
                day,
                cdvo;
            string
                fld_vo,
                fld_hour,
                fld_symb;
            DataRow row;
            DataTable dt = null;
            ScViewItem scheme;
            PayData.Graphic.PLANTIMEDataTable plan;
            IPayEnvr payenvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            IPayBoards brd = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;

            foreach (BoardItem item in boards)
            {
                if (dt == null)
                {
                    // The first item fixes the schema: a clone of the loaded board table, or a
                    // fresh one from GetBoards when zrpBoard has no columns yet. Either way,
                    // existing rows are dropped so only the passed boards remain.
                    if (zrpBoard.Columns.Count > 0)
                    {
                        dt = zrpBoard.Clone();
                    }
                    else
                    {
                        // If boards is empty, the loop never runs and the method returns null, so
                        // callers must handle a null table.
                        dt = GetBoards(0, item.IdPers, item.Dt_rp, false);
                    }
                    dt.Rows.Clear();
                }
                row = dt.NewRow();

                if (dt.Columns.Contains("CODE"))
                {
                    row["CODE"] = item.Code;
                }
                if (dt.Columns.Contains(zrpLicSchet.CDVOColumn.ColumnName))
                {
                    //даблируем цдво графика
                    row[zrpLicSchet.CDVOColumn.ColumnName] = person[zrpLicSchet.CDVOColumn.ColumnName];
                }
                if (dt.Columns.Contains(zrpLicSchet.SALARYColumn.ColumnName))
                {
                    //даблируем ставку (зарплату) из лицевого счета
                    row[zrpLicSchet.SALARYColumn.ColumnName] = person[zrpLicSchet.SALARYColumn.ColumnName];
                }

                if (dt.Columns.Contains("IDPERS"))
                {
                    // IDPERS is taken from the person's CODE, not from item.IdPers, so every row
                    // is tied to the passed person.
                    row["IDPERS"] = person[zrpLicSchet.CODEColumn.ColumnName];
                }
                if (dt.Columns.Contains(zrpLicSchet.TNColumn.ColumnName))
                {
                    row[zrpLicSchet.TNColumn.ColumnName] = person[zrpLicSchet.TNColumn.ColumnName];
                }
                if (dt.Columns.Contains(zrpLicSchet.NAMEColumn.ColumnName))
                {
                    row[zrpLicSchet.NAMEColumn.ColumnName] = Env.Instance().Utils.GetShortName(person);
                }

                if (dt.Columns.Contains(zrpLicSchet.GRAPHICColumn.ColumnName))
                {
                    row[zrpLicSchet.GRAPHICColumn.ColumnName] = item.Graphic;
                }

                plan = payenvr.GetPlanTime(Globals.CurrentFirm, item.Graphic, item.Dt_rp, Env.Instance().EnvUAcc._UserID);
                if (dt.Columns.Contains("PLANDAYS"))
                {
                    row["PLANDAYS"] = plan[0]["DAYS"];
                }
                if (dt.Columns.Contains("PLANHOURS"))
                {
                    row["PLANHOURS"] = plan[0]["HOURS"];
                }
                if (dt.Columns.Contains("FACTDAYS"))
                {
                    row["FACTDAYS"] = item.FactTime.Days;
                }
                if (dt.Columns.Contains("FACTHOURS"))
                {
                    row["FACTHOURS"] = item.FactTime.Hours;
                }
                if (dt.Columns.Contains("ISSUM"))
                {
                    row["ISSUM"] = item.IsSum;
                }
                if (dt.Columns.Contains("ISRECALCMN"))
                {
                    row["ISRECALCMN"] = item.IsRecalcMN;
                }
                if (dt.Columns.Contains("DT_EDIT"))
                {
                    row["DT_EDIT"] = item.Dt_edit;
                }

                scheme = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.Board);//выбранная схема табеля

                for (DateTime date = item.Dt_rp; date < item.Dt_rp.AddMonths(1); date = date.AddDays(1))
                {
                    day = date.Day;

                    // cdvo is reset each day, so a day without a symbol column stores 0 in its VO
                    // field.
                    cdvo = 0;
                    fld_vo = GetNameByDay(day, BOARD_FLD.VO);
                    fld_hour = GetNameByDay(day, BOARD_FLD.HOUR);
                    fld_symb = GetNameByDay(day, BOARD_FLD.SYMBOL);

                    //Часы
                    if (dt.Columns.Contains(fld_hour))
                    {
                        row[fld_hour] = item.get_hour(day);
                    }

                    //Буквы
                    if (dt.Columns.Contains(fld_symb))
                    {
                        //надо определить ЦДВО табеля для выходных дней (если их нет - то какое ecли они есть)
                        if (item.ExistNormHour(date, NORM_HOUR.HOLIDAY, false))
                        {
                            cdvo = Convert.ToInt32(Period.DAY_TYPE.HOLIDAY);
                        }
                        else if (item.ExistNormHour(date, NORM_HOUR.PRE_HOLIDAY, true))
                        {
                            cdvo = Convert.ToInt32(Period.DAY_TYPE.PRE_HOLIDAY);
                        }
                        else
                        {
                            cdvo = item.get_vo(day);
                        }
                        row[fld_symb] = scheme.GetSymbol(cdvo);
                    }

                    //Цифра буквы
                    if (dt.Columns.Contains(fld_vo))
                    {
                        row[fld_vo] = cdvo;
                    }
                }
                row.Table.Rows.Add(row);
                // AcceptChanges after each add marks the rows unchanged, so the returned table
                // carries no pending inserts.
                row.Table.AcceptChanges();
            }
            return dt;
        }


        /// <summary>
        /// Цвет ячейки в табеле
        /// </summary>
        /// <param name="row"></param>
        public void SetColorNotWorkDay(UltraGridRow row)
        {
            row.Appearance.ForeColor = GetColorNotWorkDay();
        }
        public void SetColorSystemNodeEnable(UltraGridRow row)
        {
            row.Appearance.ForeColor = GetColorSystemEnable();
        }
        public void SetColorNonSystemNode(UltraGridRow row)
        {
            row.Appearance.ForeColor = GetColorNonSystem();
        }
        public Color GetColorNotWorkDay()
        {
            return Color.Red;
        }
        public Color GetColorSystemEnable()
        {
            return SystemColors.GrayText;
        }
        public Color GetColorNonSystem()
        {
            return Color.Blue;
        }
        /// <summary>
        /// Получить имя поля табеля по дате
        /// </summary>
        /// <param name="day">День</param>
        /// <param name="type">Тип поля
        /// SYMBOL - возвратит поле такое: D12SB
        /// HOUR - возвратит поле такое: D12H
        /// VO - возвратит поле такое D12
        /// </param>
        /// <returns></returns>

        public string GetNameByDay(int day, BOARD_FLD type)
        {
            // Days below 10 get a leading zero so every name starts with a fixed three characters.
            // For example, day 5 gives "D05", "D05H" or "D05SB".
            string
                rtrn = day < 10 ? "D0" + day.ToString() : "D" + day.ToString();

            switch (type)
            {
                case BOARD_FLD.SYMBOL:
                    rtrn += "SB";
                    break;
                case BOARD_FLD.HOUR:
                    rtrn += "H";
                    break;
                case BOARD_FLD.VO:
                    break;
                default:
                    break;
            }
            return rtrn;
        }
        /// <summary>
        /// Получение дня
        /// (удаление D и все потом!!!) по имени поля табеля
        /// </summary>
        /// <param name="name">Имя поля</param>
        /// <returns></returns>
        public int GetDayByName(string name)
        {
            int
                rtrn = 0;
            try
            {
                // This reads the two digits after "D" and returns 0 if they are not numeric or the
                // name is shorter than three characters. For example, "D12SB" gives 12.
                int.TryParse(name.Substring("D".Length, 2), out rtrn);
            }
            catch { }
            return rtrn;
        }
        public string GetBoardDName()
        {
            return zrpLicSchet.CDVOColumn.ColumnName + "ADDSYS";//case
        }
        //providers
        public BOARDVIEWRow GetBrdTool(BOARDVIEWDataTable tab, int schema, int cdvo)
        {
            return tab.Rows.Cast<BOARDVIEWRow>().Where
                (
                    row =>
                    {
                        return row[tab.CDVOColumn.ColumnName] != DBNull.Value && row[tab.SCHEMEColumn.ColumnName] != DBNull.Value;
                    }
                ).FirstOrDefault
                (
                    row =>
                    {
                        // Rows with ISCHANGE 3 are skipped as hidden. Rows with a null CDVO or
                        // SCHEME are filtered out first so the typed accessors do not throw.
                        return row.CDVO == cdvo && row.SCHEME == schema && row.ISCHANGE != 3;//не скрытый объект
                    }
                );
        }
        public string GetBrdSymbolAlt(int cdvo)
        {
            string
                symbol = string.Empty;
            switch ((Period.DAY_TYPE)cdvo)
            {
                case Period.DAY_TYPE.EMPTY:
                    symbol = string.Empty;
                    break;
                case Period.DAY_TYPE.HOLIDAY:
                    symbol = "Н";
                    break;
                case Period.DAY_TYPE.PRE_HOLIDAY:
                    symbol = "С";
                    break;
                case Period.DAY_TYPE.NIGHT:
                    symbol = "Вх";
                    break;
                case Period.DAY_TYPE.DAY:
                    symbol = "+";
                    break;
                // Any day type not listed falls back to "+", the same as a plain day.
                default:
                    symbol = "+";
                    break;
            }
            return symbol;
        }
        public string GetBrdSymbol(BOARDVIEWRow row, int cdvo)
        {
            string
                symbol = string.Empty;
            if (row == null)
            {
                // When no scheme row exists, a built-in symbol is used. A row with a null SYMBOL
                // gives an empty string, not the fallback.
                symbol = GetBrdSymbolAlt(cdvo);
            }
            else
            {
                symbol = (row["SYMBOL"] == DBNull.Value ? string.Empty : row.SYMBOL);
            }
            return symbol;
        }
        public Color GetBrdColorAlt(int cdvo)
        {
            Color
                color = Color.Black;
            if (Period.IsDayNoWork(cdvo))
            {
                color = System.Drawing.Color.Red;
            }
            return color;
        }
        public Color GetBrdColor(BOARDVIEWRow row, int cdvo)
        {
            // A scheme row with a null COLOR returns Color.Empty, and the caller's default colour
            // then applies. Only a missing row falls back to red or black.
            Color
                color = Color.Empty;
            if (row == null)
            {
                color = GetBrdColorAlt(cdvo);
            }
            else
            {
                if (row["COLOR"] != DBNull.Value)
                {
                    // COLOR is stored as a packed ARGB integer.
                    color = Color.FromArgb(row.COLOR);
                }
            }
            return color;
        }

        /// <summary>
        /// Очистить табель в выбранном лицевом счете НА выбранную дату, по выбранным компонентам
        /// </summary>
        /// <param name="norms">NORM_HOUR - compornemt type</param>
        public void ClearBoardByDay(long code, DateTime period, List<NORM_HOUR> norms)
        {
            // With no components there is nothing to delete, so the service call is skipped.
            if (norms.Count == 0)
            {
                return;
            }
            List<short>
                types = new List<short>();
            foreach (NORM_HOUR norm in norms)
            {
                // Duplicate components are collapsed so each type is sent only once.
                if (!types.Contains((short)norm))
                {
                    types.Add((short)norm);
                }
            }
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards).DelBoardByDays(code, period, types);
        }

        public int GetTypeCalcVo(int cdvo, int graphic)
        {
            IPayEnvr payenvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            return GetTypeCalcVo(payenvr.GetEnvr(Globals.CurrentFirm), cdvo, graphic);
        }
        /// <summary>
        /// Получить тип расчета ВО (по рабочим или календ. дням нормам/факт)
        /// 1 - Календарный период
        /// 0 - рабочие дни графика
        /// </summary>
        /// <param name="graphic">График работы</param>
        /// <param name="cdvo">Вид оплаты</param>
        /// <returns></returns>
        public int GetTypeCalcVo(EnvrObjItem envr, int cdvo, int graphic)
        {
            int
                rtrn = 0;//default

            Envr.VoList
                rows = envr._Vo;
            // The checks run in order and the first set flag wins. Under the CALENDAR flag the
            // graphic's own DAYCALCULATION decides, and an unknown graphic keeps 0 (working days).
            if (rows.GetParamAsBool(cdvo, (short)IsDayCalculation.CALENDAR))
            {
                GRAPHICRow
                    row = envr._Graphics.GetGraphic(graphic, false);
                if (row != null)
                {
                    rtrn = row.DAYCALCULATION;
                }
            }
            else if (rows.GetParamAsBool(cdvo, (short)IsDayCalculation.CALENDAR_PO))
            {
                rtrn = 1;
            }
            else if (rows.GetParamAsBool(cdvo, (short)IsDayCalculation.DAYNORM))
            {
                rtrn = 1;
            }
            else if (rows.GetParamAsBool(cdvo, (short)IsDayCalculation.DAYNORMAVG12))
            {
                rtrn = 1;
            }
            else
            {
                rtrn = 0;
            }

            return rtrn;
        }

        public VOGROUPDataTable GetVoGroupsTable(Envr.VoList vo)
        {
            VOGROUPDataTable
                tab = new VOGROUPDataTable();
            foreach (KeyValuePair<int, Envr.VoGroup> row in vo.TabGroup)
            {
                VOGROUPRow
                    rrow = tab.NewRow() as VOGROUPRow;
                rrow.CODE = row.Key;
                rrow.NUM = row.Value.Num;
                rrow.NAME = row.Value.Name;
                rrow.VO_TYPE = row.Value.Vo_type;
                rrow.Table.Rows.Add(rrow);
                rrow.Table.AcceptChanges();
            }
            return tab;
        }
        public VOPARAMDataTable GetVoParamsTable(Envr.VoList vo)
        {
            VOPARAMDataTable
                tab = new VOPARAMDataTable();
            foreach (KeyValuePair<int, Dictionary<short, double>> param in vo.TabParam)
            {
                foreach (KeyValuePair<short, double> val in param.Value)
                {
                    VOPARAMRow
                        rrow = tab.NewRow() as VOPARAMRow;
                    rrow.CDVO = param.Key;
                    rrow.CD_PARAM = val.Key;
                    rrow.VAL_PARAM = val.Value;
                    rrow.Table.Rows.Add(rrow);
                    rrow.Table.AcceptChanges();
                }
            }
            return tab;
        }
        /// <summary>
        /// Custon column name for adghc
        /// </summary>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public string GetColName(int cdvo)
        {
            return "$CALC" + cdvo.ToString();
        }
        /// <summary>
        /// Custon column name for hands (eho)
        /// </summary>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public string GetColNameHand(int cdvo)
        {
            return "$HAND" + cdvo.ToString();
        }
        /// <summary>
        /// Custon column name for fund
        /// </summary>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public string GetColFundName(int cdvo)
        {
            return "$FUND" + cdvo.ToString();
        }
        public int GetColVo(string name)
        {
            int
                rtrn = 0;

            if (String.IsNullOrEmpty(name))
            {
                return rtrn;
            }

            if (name.IndexOf("$CALC") != 0 && name.IndexOf("$HAND") != 0)
            {
                return rtrn;
            }

            try
            {
                string num = String.Empty;
                // The prefix length is chosen by which prefix matched at position 0. For example,
                // "$HAND17" gives 17, while a bad suffix or a "$FUND" name gives 0.
                num = name.Substring(name.IndexOf("$CALC") == 0 ? "$CALC".Length : "$HAND".Length);
                if (!String.IsNullOrEmpty(num))
                {
                    rtrn = int.Parse(num);
                }
            }
            catch
            { }

            return rtrn;
        }
        public List<long> GetGroupedVoCd(int cdvo)
        {
            IPayEnvr payenvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            List<long>
                rtrn = new List<long>();
            // At most one entry matches the key. The break stops after the first one, and an
            // unknown cdvo yields an empty list.
            foreach (KeyValuePair<int, List<int>> item in payenvr.GetEnvr(Globals.CurrentFirm)._Vo.GetLicDivCD().Where(kvp => { return kvp.Key == cdvo; }))
            {
                rtrn.AddRange(item.Value.Select(vo => { return Convert.ToInt64(vo); }));
                break;
            }
            return rtrn;
        }

        /// <summary>
        /// Проверить ЦДВО из компоненте календаря "ViewSchemeCalendar"
        /// </summary>
        /// <param name="num">Код ЦДВО</param>
        /// <returns></returns>
        public bool IsRestNum(int num)
        {
            if (num == Convert.ToInt32(Period.DAY_TYPE.WEAKEND)//СВ
                || num == (int)Period.DAY_TYPE.DAY
                || num == (int)Period.DAY_TYPE.HOLIDAY//НН
                || num == (int)Period.DAY_TYPE.PRE_HOLIDAY//НП
                || num == (int)Period.DAY_TYPE.NIGHT//Н
                || num == (int)Period.DAY_TYPE.WORK_AFTER_WORK//РП
                )
            {
                return true;
            }
            return false;
        }

        public void RefreshAll(ZvitClientInterface.IMainWindow _MainWindow, DateTime period)
        {
            foreach (UserControl ctrl in _MainWindow.TabUserControls)
            {
                if (ctrl is PayGUI.PayLicSchet.PayLicSchets)
                {
                    (ctrl as PayLicSchet.PayLicSchets).RefreshLS(0, null, period);
                }
                else if (ctrl is PayGUI.PayReestr.ReestrStatement)
                {
                    (ctrl as PayReestr.ReestrStatement).RefreshReestr(0, 0, period);
                }
                else if (ctrl is PayGUI.PayBoard.PayBoards)
                {
                    (ctrl as PayBoard.PayBoards).RefreshBoard(null, null, period);
                }
                else if (ctrl is PayGUI.PayDoc.PayDoc)
                {
                    (ctrl as PayDoc.PayDoc).RefreshDoc(period, 0);
                }
                else if (ctrl is PayGUI.PayLicSchet.LicSchet)
                {
                    // Account, board and calculation windows whose period is after the new period
                    // or before StartExp are closed rather than refreshed.
                    if ((ctrl as PayLicSchet.LicSchet)._Period > period || (ctrl as PayLicSchet.LicSchet)._Period < PayGUI.PayTools.Params.Params.Param.StartExp)
                    {
                        _MainWindow.CloseControl(ctrl);
                    }
                }
                else if (ctrl is PayGUI.PayBoard.Board)
                {
                    if ((ctrl as PayBoard.Board)._Period > period || (ctrl as PayBoard.Board)._Period < PayGUI.PayTools.Params.Params.Param.StartExp)
                    {
                        _MainWindow.CloseControl(ctrl);
                    }
                }
                else if (ctrl is PayGUI.PayCalcPaper.CalcPaperMng)
                {
                    if ((ctrl as PayCalcPaper.CalcPaperMng)._Period > period || (ctrl as PayCalcPaper.CalcPaperMng)._Period < PayGUI.PayTools.Params.Params.Param.StartExp)
                    {
                        _MainWindow.CloseControl(ctrl);
                    }
                }
            }
        }
        public void RefreshBoardAll(ZvitClientInterface.IMainWindow _MainWindow, LICSCHETRow person, BoardItem item, DateTime period)
        {
            RefreshBoard(_MainWindow, person, item, period);
            RefreshBrd(_MainWindow, person, item, period);
        }
        public void RefreshBoardAll(ZvitClientInterface.IMainWindow _MainWindow, DateTime period)
        {
            RefreshBoard(_MainWindow, period);
            RefreshBrd(_MainWindow, period);
        }
        public void RefreshBoard(ZvitClientInterface.IMainWindow _MainWindow, LICSCHETRow person, BoardItem item, DateTime period)
        {
            foreach (PayGUI.PayBoard.PayBoards ctrl in _MainWindow.TabUserControls.OfType<PayGUI.PayBoard.PayBoards>())
            {
                ctrl.RefreshBoard(person, item, period);
            }
        }
        public void RefreshBoard(ZvitClientInterface.IMainWindow _MainWindow, DateTime period)
        {
            foreach (PayGUI.PayBoard.PayBoards ctrl in _MainWindow.TabUserControls.OfType<PayGUI.PayBoard.PayBoards>())
            {
                ctrl.RefreshBoard(period);
            }
        }
        public void RefreshBrd(ZvitClientInterface.IMainWindow _MainWindow, LICSCHETRow person, BoardItem board, DateTime period)
        {
            foreach (UserControl ctrl in _MainWindow.TabUserControls)
            {
                // With no person, every board window opened for a person is refreshed from its own
                // rows. Otherwise only the window of board.IdPers is refreshed.
                if (ctrl is PayGUI.PayBoard.Board) { if ((person == null && (ctrl as PayBoard.Board).Person != 0) || (board != null && (ctrl as PayBoard.Board).Person == board.IdPers)) { (ctrl as PayBoard.Board).RefreshBrd(person == null ? null : BoardToTable(person, new List<BoardItem>() { board }), period); } }
            }
        }
        public void RefreshBrd(ZvitClientInterface.IMainWindow _MainWindow, DateTime period)
        {
            RefreshBrd(_MainWindow, null, null, period);
        }
        public void RefreshLS(ZvitClientInterface.IMainWindow _MainWindow, LICSCHETRow person, DateTime period)
        {
            foreach (PayGUI.PayLicSchet.PayLicSchets ctrl in _MainWindow.TabUserControls.OfType<PayGUI.PayLicSchet.PayLicSchets>())
            {
                ctrl.RefreshLS(0, person, period);
            }
        }
        public void RefreshLS(ZvitClientInterface.IMainWindow _MainWindow, DateTime period)
        {
            // period is ignored and MinValue is passed instead, along with no person.
            RefreshLS(_MainWindow, null, DateTime.MinValue);
        }
        public void RefreshReestr(ZvitClientInterface.IMainWindow _MainWindow, LICSCHETRow person, DateTime period)
        {
            foreach (UserControl ctrl in _MainWindow.TabUserControls)
            {
                if (ctrl is PayGUI.PayReestr.ReestrStatement)
                {
                    long
                        idpers = 0;
                    if (person != null)
                    {
                        idpers = person.CODE;
                    }
                    (ctrl as PayReestr.ReestrStatement).RefreshReestr(0, idpers, period);
                }
            }
        }
        public void RefreshReestr(ZvitClientInterface.IMainWindow _MainWindow, DateTime period)
        {
            foreach (PayGUI.PayReestr.ReestrStatement ctrl in _MainWindow.TabUserControls.OfType<PayGUI.PayReestr.ReestrStatement>())
            {
                ctrl.RefreshReestr(0, 0, period);
            }
        }
        public void RefreshDoc(ZvitClientInterface.IMainWindow _MainWindow, DateTime period, int cdvo)
        {
            foreach (PayGUI.PayDoc.PayDoc ctrl in _MainWindow.TabUserControls.OfType<PayGUI.PayDoc.PayDoc>())
            {
                ctrl.RefreshDoc(period, cdvo);
            }
        }
        public void SetCalcPapers(ZvitClientInterface.IMainWindow _MainWindow, LICSCHETRow person, DateTime period)
        {
            foreach (PayGUI.PayCalcPaper.PayCalcPapers ctrl in _MainWindow.TabUserControls.OfType<PayGUI.PayCalcPaper.PayCalcPapers>())
            {
                // person must not be null, because its CODE is read for every window.
                ctrl.SetCalcPapers(0, person.CODE, period);
            }
        }
        public void RefreshCP(ZvitClientInterface.IMainWindow _MainWindow, LICSCHETRow person, DateTime period)
        {
            foreach (PayGUI.PayCalcPaper.CalcPaperMng ctrl in _MainWindow.TabUserControls.OfType<PayGUI.PayCalcPaper.CalcPaperMng>())
            {
                // Calculation windows for a period after the new one are closed instead of being
                // recalculated.
                if (ctrl._Period > period)
                {
                    _MainWindow.CloseControl(ctrl);
                    continue;
                }
                // Inside the calculation period the row is rebuilt from current data. Otherwise it
                // is rebuilt for the given period.
                if (Env.Instance().Unit.IsCalcPeriod(period))
                {
                    ctrl._RowCalc = ctrl.SetRowCalc(ctrl._RowLS.CODE);
                }
                else
                {
                    ctrl._RowCalc = ctrl.SetRowOhter(ctrl._RowLS.CODE, period);
                }

                ctrl.RefreshCP(person.CODE, period);
            }
        }
        public void CloseLisSchet(ZvitClientInterface.IMainWindow _MainWindow, long idpers)
        {
            // An idpers of 0 closes every window of this kind.
            foreach (PayGUI.PayLicSchet.LicSchet c in _MainWindow.TabUserControls.OfType<PayGUI.PayLicSchet.LicSchet>().Where(
                c => { return c.Person == idpers || idpers == 0; }))
            {
                _MainWindow.CloseControl(c);
            }
        }
        public void CloseBoard(ZvitClientInterface.IMainWindow _MainWindow, long idpers)
        {
            foreach (PayGUI.PayBoard.Board c in _MainWindow.TabUserControls.OfType<PayGUI.PayBoard.Board>().Where(
                c => { return c.Person == idpers || idpers == 0; }))
            {
                _MainWindow.CloseControl(c);
            }
        }
        public void CloseCP(ZvitClientInterface.IMainWindow _MainWindow, long idpers)
        {
            foreach (PayGUI.PayCalcPaper.CalcPaperMng c in _MainWindow.TabUserControls.OfType<PayGUI.PayCalcPaper.CalcPaperMng>().Where(
                c => { return c.GetPerson() == idpers || idpers == 0; }))
            {
                _MainWindow.CloseControl(c);
            }
        }

        /// <summary>
        /// Обновление дней в открытых ведомостях начислений и лиц. счетах (например, при настройке календаря)
        /// !!! если ведомость начислений уже в расчетном периоде, то даты не обновятся
        /// </summary>
        /// <param name="_MainWindow"></param>
        /// <param name="day"></param>
        /// <param name="addall"></param>
        public void SetPeriodAvansLS(ZvitClientInterface.IMainWindow _MainWindow, short day, bool addall)
        {
            foreach (PayGUI.PayLicSchet.LicSchet c in _MainWindow.TabUserControls.OfType<PayGUI.PayLicSchet.LicSchet>())
            {
                c.SetPeriodAvans(day, addall);//begin
            }
        }
        public void Clear()
        {
            // The cached tables are replaced with empty ones that have no columns. BoardToTable
            // then builds its schema through GetBoards, and BoardToRow finds no rows.
            LSMenuPos = 0;
            zrpReestrStat = new DataTable();
            zrpBoard = new DataTable();
            zrpCalcPaper = new DataTable();
            zrpDoc = new DataTable();
        }
    }
}
