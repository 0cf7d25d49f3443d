/*
 * Builds the monthly timesheet grid, in which each person gets stored board records keyed by a
 * CDVO code and a GRAPHIC, and it recalculates and deletes those records. GetBoards first prunes
 * stored board records through IPayBoards. It then joins the person table with the remaining
 * boards into a DataTable that has person columns, board columns and three columns for each day of
 * the month. The recalculation methods call the environment's GetBoard with
 * RB_TYPE.CALCULATE_BOARD for each person and code pair. RecalcPlanTime runs that work only while
 * a saved parameter flag is set. The methods share the class fields zrpLicSchet, zrpBoard and
 * showPeriod.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using static PayData.Boards;
using static PayData.Graphic;
using static PayData.LicSchet;
using PayGUI.PayReestr;
using PayGUI.PayTools.Params;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;

namespace PayGUI.PayEnv

{
    public partial class Units

    {
        /// <summary>
        /// Returns the grid for period dt_rp. An idpers of 0 loads every board of the current firm,
        /// otherwise only that person's boards. A depart of 0 disables the department test. When
        /// issumbrd is true, all boards of a person fold into one row; when false, each board gets
        /// its own row. Exceptions caught here are shown in a message box, and the table built so
        /// far is returned.
        /// </summary>
        public DataTable GetBoards(int depart, long idpers, DateTime dt_rp, bool issumbrd, bool IsFiletered)
        {
            var newDay = 0;
            var colName = string.Empty;
            var colSname = string.Empty;
            var holNameVo = string.Empty;
            DataRow newRow = null;
            var result = new DataTable();
            // selFilter stays null when IsFiletered is false, and every later filter test is
            // skipped while it is null.
            PayInterface.Envr.FilterItem selFilter = null;

            if (IsFiletered)
                selFilter = Env.Instance().EnvIni.GetActiveFilter(PayInterface.Envr.SchemeGroups.REESTR_PERSON);

            try
            {
                var enve = (PayInterface.IPayEnvr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr));
                var listVo = enve.GetEnvr(Globals.CurrentFirm)._Vo;
                var pereRs = (PayInterface.IPayReestr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayReestr));

                var view = Env.Instance().EnvIni.GetActiveScheme(PayInterface.Envr.SchemeGroups.BOARDS);
                var pIdPers = false;

                // The cached person table is reused only when it exists and was loaded for the
                // same period. A request for one person always reloads it, passing idpers.
                var tabLic = zrpLicSchet;
                if (tabLic == null || showPeriod != dt_rp)
                    tabLic = GetLicSchets(0, idpers, dt_rp);
                if (idpers != 0)
                    tabLic = GetLicSchets(0, idpers, dt_rp);

                IPayBoards boardModul = (IPayBoards)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards));
                // Reads every board of the firm for the period when idpers is 0, otherwise only
                // the boards of that person.
                var tabBoard = idpers == 0
                    ? boardModul.GetBoards(Globals.CurrentFirm, dt_rp)
                    : boardModul.GetBoard(dt_rp, idpers);

                // Maps a person id to a map of CDVO to the GRAPHIC of the first board row seen for
                // that pair, so later rows that repeat the same person and CDVO can be recognised.
                var brpid = new Dictionary<long, Dictionary<long, int>>();
                var brpic = new Dictionary<long, int>();

                // For the period already shown, stored boards are pruned. A row is deleted if its
                // GRAPHIC is 0, its person is absent from tabLic, DATEEND plus one month falls
                // before dt_rp, DATEADD falls after dt_rp plus one month minus a day, or
                // IsCalcBoardVO rejects the pair. Example: DATEEND of 10 January and dt_rp of 1
                // March gives 10 February, which is before 1 March, so the row is deleted. This
                // branch changes storage only and does not re-read tabBoard.
                if (showPeriod == dt_rp)
                {
                    foreach (BOARDSRow row in tabBoard.Rows)
                    {
                        LICSCHETRow rowschart = null;
                        brpic.Clear();
                        brpic.Add(row.CDVO, row.GRAPHIC);
                        if (row.GRAPHIC == 0)
                        {
                            boardModul.DelBoard(row.CODE);
                            continue;
                        }
                        rowschart = tabLic.FindByCODE(row.IDPERS);
                        
                        if (rowschart != null)
                        {
                            if (!rowschart.IsDATEENDNull() && rowschart.DATEEND.AddMonths(1) < dt_rp)
                            {
                                boardModul.DelBoard(row.CODE);
                                continue;
                            }

                            if (!rowschart.IsDATEADDNull() && rowschart.DATEADD > dt_rp.AddMonths(1).AddDays(-1))
                            {
                                boardModul.DelBoard(row.CODE);
                                continue;
                            }
                        }
                        else
                        {
                            boardModul.DelBoard(row.CODE);
                            continue;
                        }

                        if (rowschart != null && !enve.IsCalcBoardVO(Globals.CurrentFirm, row.IDPERS, 0, rowschart.GRAPHIC, dt_rp, row.CDVO, row.GRAPHIC ))
                        {
                            boardModul.DelBoard(row.CODE);
                            continue;
                        }

                        // The first board of a person records its pair and skips the duplicate
                        // test.
                        if (!brpid.ContainsKey(row.IDPERS))
                        {
                            var tzac = new Dictionary<long, int>
                            {
                                {row.CDVO, row.GRAPHIC}
                            };
                            brpid.Add(row.IDPERS, tzac);
                            continue;
                        }
                        else
                        {
                            // A repeated person and CDVO pair is deleted when its graphic equals
                            // the recorded one. A different graphic keeps the row and leaves the
                            // recorded graphic unchanged.
                            if (brpid[row.IDPERS].ContainsKey(row.CDVO))
                            {
                                var gr = 0;
                                brpid[row.IDPERS].TryGetValue(row.CDVO, out gr);
                                if (gr == 0 || gr == row.GRAPHIC)
                                    boardModul.DelBoard(row.CODE);
                            }
                            else
                            {
                                brpid[row.IDPERS].Add(row.CDVO, row.GRAPHIC);
                                continue;
                            }
                        }
                    }
                }
                else
                {
                    // For any other period there are no date or IsCalcBoardVO checks. GRAPHIC 0
                    // rows are deleted, but with no continue they are still recorded in brpid with
                    // graphic 0, so every later row with the same person and CDVO is deleted too.
                    // Example: (CDVO 5, GRAPHIC 0) followed by (CDVO 5, GRAPHIC 3) deletes both
                    // rows.
                    foreach (BOARDSRow row in tabBoard.Rows)
                    {
                        brpic.Clear();
                        brpic.Add(row.CDVO, row.GRAPHIC);
                        if (row.GRAPHIC == 0)
                            boardModul.DelBoard(row.CODE);

                        if (!brpid.ContainsKey(row.IDPERS))
                        {
                            var tzac = new Dictionary<long, int>
                            {
                                {row.CDVO, row.GRAPHIC}
                            };
                            brpid.Add(row.IDPERS, tzac);
                            continue;
                        }
                        
                        if (brpid[row.IDPERS].ContainsKey(row.CDVO))
                        {
                            var gr = 0;
                            brpid[row.IDPERS].TryGetValue(row.CDVO, out gr);
                            if (gr == 0 || gr == row.GRAPHIC)
                                boardModul.DelBoard(row.CODE);
                        }
                        else
                            brpid[row.IDPERS].Add(row.CDVO, row.GRAPHIC);
                    }

                    // Re-reads the boards so that rows deleted just above are not displayed.
                    tabBoard = idpers == 0
                        ? boardModul.GetBoards(Globals.CurrentFirm, dt_rp)
                        : boardModul.GetBoard(dt_rp, idpers);
                }
                // Caches GetPlanTime results for each plan graphic for the whole call, so each
                // graphic is queried at most once.
                var planBoardTimes = new Dictionary<int, PayInterface.Envr.PlanItem>();

                // Person columns come from the active REESTR_PERSON scheme and the board columns
                // follow them. Day columns are added later, the first time the day loop needs
                // them.
                ToolReestrView(Env.Instance().EnvIni.GetActiveScheme(PayInterface.Envr.SchemeGroups.REESTR_PERSON),result);

                AddColumn(result, GetBoardDName(), zrpLicSchet.CDVOColumn.DataType, "Система оплати", 0, false, false, false);
                AddColumn(result, tabBoard.ISSUMColumn.ColumnName, tabBoard.ISSUMColumn.DataType, "Сумовий облік", 0, false, false, false);
                AddColumn(result, tabBoard.ISRECALCMNColumn.ColumnName, tabBoard.ISRECALCMNColumn.DataType, "Перерахунок", null);
                AddColumn(result, tabBoard.DT_EDITColumn.ColumnName, tabBoard.DT_EDITColumn.DataType, "Дата заповнення", null);

                // Lets the window repaint before the long per-person loop starts.
                Application.DoEvents();

                var perc = new Wizards.Progress2();
                // The progress window is shown only when there is more than one person row, yet
                // SetProgress and CloseProgress are called in every case.
                if (tabLic.Rows.Count > 1)
                    perc.ShowProgress(2);

                var pp = 1;
                var holiday = GetHoliday();
                var bdayboard = boardModul.GetBoardByDays(dt_rp);
                foreach (LICSCHETRow r in tabLic.Rows)
                {
                    Application.DoEvents();

                    perc.SetProgress(tabLic.Rows.Count, pp++, r[tabLic.TNColumn.ColumnName] + @" - "  + r[tabLic.LASTNAMEColumn.ColumnName]);

                    if (idpers != 0 && r.CODE != idpers)
                        continue;

                    // A null DEPID counts as 0, so when a department is requested, persons without
                    // a department are dropped.
                    var ld = r[tabLic.DEPIDColumn.ColumnName] == DBNull.Value ? 0 : r.DEPID;
                    if (depart != 0 && ld != depart)
                        continue;

                    // Persons lacking TN or LASTNAME never appear in the grid.
                    if (r[tabLic.TNColumn.ColumnName] == DBNull.Value || r[tabLic.LASTNAMEColumn.ColumnName] == DBNull.Value)
                        continue;

                    try
                    {
                        // In summed mode, one row per person is prepared before the boards are
                        // scanned. The copy skips ISCHANGE, writes the person's CODE into IDPERS
                        // and shows the short name in the NAME column.
                        if (issumbrd)
                        {
                            newRow = result.NewRow();
                            foreach (DataColumn col in zrpLicSchet.Columns)
                            {
                                if (result.Columns.Contains(col.ColumnName) && col.ColumnName != zrpLicSchet.ISCHANGEColumn.ColumnName)
                                {
                                    if (col.ColumnName == "CODE")
                                        newRow["IDPERS"] = r.CODE;
                                    else if (col.ColumnName == tabLic.NAMEColumn.ColumnName)
                                        newRow[col.ColumnName] = Env.Instance().Utils.GetShortName(r);
                                    else
                                        newRow[col.ColumnName] = r[col.ColumnName];
                                }
                            }
                        }

                        // A level 0 filter rejection skips the person before any board is read. In
                        // summed mode the prepared row is simply discarded.
                        if (selFilter != null)
                        {
                            if (!IsFiltered(r, selFilter, 0, dt_rp))
                                continue;
                        }

                        foreach (BOARDSRow row in tabBoard.Rows)
                        {
                            // Board rows with a null IDPERS match no person and are ignored.
                            if (row[tabBoard.IDPERSColumn.ColumnName] != DBNull.Value && row.IDPERS == r.CODE)
                            {
                                if (!issumbrd)
                                {
                                    newRow = result.NewRow();
                                    foreach (DataColumn col in zrpLicSchet.Columns)
                                    {
                                        if (result.Columns.Contains(col.ColumnName) && col.ColumnName != zrpLicSchet.ISCHANGEColumn.ColumnName)
                                        {
                                            if (col.ColumnName == "CODE")
                                                newRow["IDPERS"] = r.CODE;
                                            else if (col.ColumnName == tabLic.NAMEColumn.ColumnName)
                                                newRow[col.ColumnName] = Env.Instance().Utils.GetShortName(r);
                                            else
                                                newRow[col.ColumnName] = r[col.ColumnName];
                                        }
                                    }
                                }

                                newRow["CDVO"] = row.CDVO;
                                // Plan time uses GRAPHICPLAN when it is set and non-zero,
                                // otherwise GRAPHIC. Example: GRAPHICPLAN 7 with GRAPHIC 3 sums
                                // the plan of graphic 7, while the GRAPHIC column later shows 3.
                                var iplang = 0;
                                if (row.IsGRAPHICPLANNull() == false && row.GRAPHICPLAN != 0)
                                    iplang = row.GRAPHICPLAN;
                                else
                                    iplang = row.GRAPHIC;
                                // pIdPers is never set to true, so only the listVo flag for the
                                // board's CDVO decides whether the board contributes. Boards
                                // without that flag add nothing, and in per-board mode their new
                                // row is never added.
                                if (pIdPers || listVo.GetParamAsBool(row.CDVO, 108))
                                {
                                    if (issumbrd)
                                    {
                                        // In summed mode, a board whose CDVO or GRAPHIC differs
                                        // from the person's own adds its plan and fact totals to
                                        // the person's row only when IsCalcBoardVO accepts it, and
                                        // it gets no day cells. The board matching the person's
                                        // own pair falls through and fills CODE, the graphic and
                                        // the day cells.
                                        if (row.CDVO != r.CDVO || row.GRAPHIC != r.GRAPHIC)
                                        {
                                            if (!enve.IsCalcBoardVO(Globals.CurrentFirm, r.CODE, r.CDVO, r.GRAPHIC, dt_rp,row.CDVO, row.GRAPHIC))
                                                continue;
                                            if (!planBoardTimes.ContainsKey(iplang))
                                                planBoardTimes.Add(iplang, pereRs.GetPlanTime(Globals.CurrentFirm, iplang, dt_rp, Env.Instance().EnvUAcc._UserID));
                                            
                                            // Sums accumulate across boards, with DBNull counting
                                            // as 0 and the stored value parsed from its string.
                                            // Example: 20 plan days already present plus 21 from
                                            // this graphic gives 41.
                                            newRow["PLANDAYS"] = (newRow["PLANDAYS"] == DBNull.Value ? 0 : int.Parse(newRow["PLANDAYS"].ToString())) + planBoardTimes[iplang].Days;
                                            newRow["PLANHOURS"] = (newRow["PLANHOURS"] == DBNull.Value ? 0 : double.Parse(newRow["PLANHOURS"].ToString())) +
                                                                  planBoardTimes[iplang].Hours;


                                            
                                            newRow["FACTDAYS"] = (newRow["FACTDAYS"] == DBNull.Value ? 0 : int.Parse(newRow["FACTDAYS"].ToString())) + (row[tabBoard.DAYSColumn.ColumnName] != DBNull.Value ? row.DAYS : 0);
                                            newRow["FACTHOURS"] = (newRow["FACTHOURS"] == DBNull.Value ? 0 : double.Parse(newRow["FACTHOURS"].ToString())) + (row[tabBoard.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS);
                                            continue;
                                        }
                                    }

                                    // CODE now holds the board's code, while IDPERS keeps the
                                    // person's code.
                                    newRow["CODE"] = row.CODE;
                                    newRow[GetBoardDName()] = row.CDVO;
                                    newRow[tabBoard.DT_EDITColumn.ColumnName] = row[tabBoard.DT_EDITColumn.ColumnName];
                                    newRow[tabLic.GRAPHICColumn.ColumnName] = row[tabBoard.GRAPHICColumn.ColumnName];

                                    var gk = row[tabBoard.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;

                                    if (!planBoardTimes.ContainsKey(iplang))
                                        planBoardTimes.Add(iplang, pereRs.GetPlanTime(Globals.CurrentFirm, iplang, dt_rp, Env.Instance().EnvUAcc._UserID));
                                    
                                    // In per-board mode the row is new, so these sums equal this
                                    // board's own values.
                                    newRow["PLANDAYS"] = (newRow["PLANDAYS"] == DBNull.Value ? 0 : int.Parse(newRow["PLANDAYS"].ToString())) + planBoardTimes[iplang].Days;
                                    newRow["PLANHOURS"] = (newRow["PLANHOURS"] == DBNull.Value ? 0 : double.Parse(newRow["PLANHOURS"].ToString())) + planBoardTimes[iplang].Hours;

                                    newRow["FACTDAYS"] = (newRow["FACTDAYS"] == DBNull.Value ? 0 : int.Parse(newRow["FACTDAYS"].ToString())) + (row[tabBoard.DAYSColumn.ColumnName] != DBNull.Value ? row.DAYS : 0);
                                    newRow["FACTHOURS"] = (newRow["FACTHOURS"] == DBNull.Value ? 0 : double.Parse(newRow["FACTHOURS"].ToString())) + (row[tabBoard.HOURSColumn.ColumnName] == DBNull.Value ? 0 : row.HOURS);
                                    // A null ISSUM is shown as 0 and a null ISRECALCMN as false.
                                    newRow[tabBoard.ISSUMColumn.ColumnName] = row[tabBoard.ISSUMColumn.ColumnName] != DBNull.Value ? row.ISSUM : 0;
                                    newRow[tabBoard.ISRECALCMNColumn.ColumnName] = row[tabBoard.ISRECALCMNColumn.ColumnName] != DBNull.Value && row.ISRECALCMN;

                                    // The level 1 filter decides whether day cells are built. In
                                    // per-board mode a rejection means the row is never added. In
                                    // summed mode the person's row is still added later, without
                                    // this board's day cells.
                                    if (selFilter == null || IsFiltered(r, selFilter, 1, dt_rp))
                                    {
                                        // d steps one day at a time from dt_rp up to, but not
                                        // including, the same date next month, so a dt_rp on the
                                        // 1st covers the whole month.
                                        for (var d = dt_rp; d < dt_rp.AddMonths(1);)
                                        {
                                            var idx = d.Day;
                                            // WEEK_PER_NM is indexed Monday-first: Sunday
                                            // (DayOfWeek 0) maps to 6 and Monday (1) maps to 0.
                                            // The header is the weekday name, a newline, then the
                                            // day number.
                                            var day = Period.WEEK_PER_NM[d.DayOfWeek == 0 ? 6 : (int)d.DayOfWeek - 1] +
                                                      "\n" +
                                                      idx;
                                            colName = GetNameByDay(idx, BOARD_FLD.VO);
                                            colSname = GetNameByDay(idx, BOARD_FLD.HOUR);
                                            holNameVo = GetNameByDay(idx, BOARD_FLD.SYMBOL);

                                            // A day whose columns are missing is skipped; d is
                                            // advanced here too, as at the end of the loop body.
                                            if (!tabBoard.Columns.Contains(colSname) || !tabBoard.Columns.Contains(colName)) { d = d.AddDays(1); continue; }

                                            // A null day code reads as 0 and null hours read as 0.
                                            newDay = row[colName] == DBNull.Value ? 0 : int.Parse(row[colName].ToString());
                                            var time = row[colSname] == DBNull.Value ? 0 : double.Parse(row[colSname].ToString());
                                            var s = string.Empty;

                                            // A day's three columns are created the first time any
                                            // board reaches that day. The headers are red on
                                            // Saturday, Sunday and holidays, and the width is
                                            // passed as the col_width extended property.
                                            if (!result.Columns.Contains(colName))
                                            {
                                                AddColumn(result, colName, Type.GetType("System.Int32"), string.Empty, null);
                                                AddColumn(result, colSname, Type.GetType("System.Double"), string.Empty, null);

                                                DataColumn newColName;
                                                if (d.DayOfWeek == 0 ||
                                                    d.DayOfWeek == DayOfWeek.Saturday ||
                                                    IsHolidayDate(holiday, d))
                                                    newColName = AddColumn(result, holNameVo, Type.GetType("System.String"), day, null, true, false, false,
                                                        false, HAlign.Center, Color.Red);
                                                else
                                                    newColName = AddColumn(result, holNameVo, Type.GetType("System.String"), day, null, true, false, false,
                                                        false, HAlign.Center);
                                                newColName.ExtendedProperties.Add("col_width", 30);
                                            }

                                            newRow[colName] = newDay;
                                            newRow[colSname] = time;

                                            var ibd = 0;
                                            // Day overrides come from bdayboard for this board: an
                                            // entry for date d whose DTYPE is ALL, or SHORT with
                                            // HANDVO set. If several entries match, the last one
                                            // wins; with no match, ibd stays 0.
                                            foreach (var ibbd in ((IEnumerable)bdayboard.Select("IDBOARD = " + row.CODE)).Cast<BOARDBYDAYRow>())
                                                if ((ibbd.DT_RP == d && ibbd.DTYPE == (int)PayInterface.Envr.RB_DAY.ALL) || (ibbd.DT_RP == d && ibbd.DTYPE == (int)PayInterface.Envr.RB_DAY.SHORT && ibbd.HANDVO == true))
                                                    ibd = ibbd.DTYPE;

                                            // ALL forces the unbilled-absence code. SHORT gives
                                            // the working code, or the board's CDVO when hours
                                            // were entered. Otherwise a non-working code that has
                                            // hours becomes the board's CDVO. Example: a
                                            // non-working code with 8 hours shows CDVO.
                                            if (ibd == (int)PayInterface.Envr.RB_DAY.ALL)
                                            {
                                                newDay = (int)PayInterface.Envr.RB_WDAY.Unbilled_absences;
                                            }
                                            else if (ibd == (int)PayInterface.Envr.RB_DAY.SHORT)
                                            {
                                                newDay = (int)PayInterface.Envr.RB_WDAY.Working;
                                                if (time > 0)
                                                    newDay = row.CDVO;
                                            }
                                            else if (Period.IsDayNoWork(newDay) && time > 0)
                                                newDay = row.CDVO;

                                            // If FindSymbol finds the code with an empty symbol,
                                            // the cell shows the formatted hours. If the code is
                                            // not found, the alternative symbol is used, or a
                                            // single space when that is empty.
                                            if (view.FindSymbol(newDay, out s))
                                            {
                                                if (string.IsNullOrEmpty(s))
                                                    s = Env.Instance().Utils.FormatHour(time);
                                            }
                                            else
                                            {
                                                s = view.GetBrdSymbolAlt(newDay);
                                                if (string.IsNullOrEmpty(s))
                                                    s = " ";
                                            }

                                            // This one symbol literal is replaced by the raw hours
                                            // number.
                                            if (s == "ФЧ")
                                                s = time.ToString();

                                            newRow[holNameVo] = s;
                                            // The code cell is rewritten with the adjusted code so
                                            // that it agrees with the symbol shown, while the
                                            // hours cell keeps the stored hours.
                                            newRow[colName] = newDay;

                                            d = d.AddDays(1);
                                        }

                                        // In summed mode the person's row waits until all of that
                                        // person's boards are processed.
                                        if (issumbrd) continue;
                                        newRow.Table.Rows.Add(newRow);
                                        // AcceptChanges after each add leaves the table without
                                        // pending row changes.
                                        newRow.Table.AcceptChanges();
                                    }
                                }
                            }
                        }

                        // The summed row is added once per person after the board scan, even when
                        // no board matched.
                        if (!issumbrd) continue;
                        newRow.Table.Rows.Add(newRow);
                        newRow.Table.AcceptChanges();
                    }
                    catch (Exception e)
                    {
                        // A failure for one person is reported, and the loop continues with the
                        // next person.
                        MsgBox.Show(ResourceReestr.ErrorBoardLoad + ":\n" + e.Message,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                perc.CloseProgress();
            }
            catch (Exception ex)
            {
                // A failure outside the person loop is reported, and the partially built table is
                // still returned.
                MsgBox.Show(ResourceReestr.ErrorBoardLoad + ":\n" + ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Wraps the person row in a LicSchetItem and delegates to the environment's GetBoard.
        /// recalc defaults to RB_TYPE.CALC.
        /// </summary>
        public BoardItem GetBoard(LICSCHETRow person, DateTime dt_rp, int cdvo, int graphic, RB_TYPE recalc = RB_TYPE.CALC)
        {
            var envr = (PayInterface.IPayEnvr) MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr));

            return envr.GetBoard(new LicSchetItem(person), dt_rp, cdvo, graphic, recalc);
        }

        /// <summary>
        /// tabBrd is not read. Persons come from GetLicSchets(depart, idpers, Period), and every
        /// pair that GetCalcBoardVO returns for a person's own code and graphic is recalculated
        /// through GetBoard with CALCULATE_BOARD. One try surrounds the whole loop, so the first
        /// exception stops the remaining persons and is shown in a message box.
        /// </summary>
        public void RecalcBoards(BOARDSDataTable tabBrd, DateTime Period, long idpers = 0, int depart = 0)
        {
            try
            {
                var envr = (PayInterface.IPayEnvr) MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr));

                var tabLic = GetLicSchets(depart, idpers, Period);

                foreach (LICSCHETRow row in tabLic.Rows)
                {
                    var role = row as LICSCHETRow;
                    if (role != null)
                    {
                        foreach (var pair in envr.GetCalcBoardVO(Globals.CurrentFirm, row.CODE, role.CDVO, role.GRAPHIC, Period))
                        {
                            var cdvo = pair.Value.Cdvo;
                            var graphic = pair.Value.Graphic;
                            // A pair graphic of 0 falls back to the person's graphic. Example:
                            // pair (cdvo 12, graphic 0) for a person with graphic 4 is
                            // recalculated as (12, 4).
                            if (graphic == 0)
                                graphic = role.GRAPHIC;
                            Env.Instance().Unit.GetBoard(role, Period, cdvo, graphic, RB_TYPE.CALCULATE_BOARD);
                        }
                    }

                    // Keeps the UI responsive between persons.
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ResourceReestr.ErrorCalcBoard + ":\n" + ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works from the given board rows rather than the person list, using each row's own CDVO
        /// and GRAPHIC, so a person with three boards is recalculated three times. A null filter
        /// includes every row, and rows whose person FindLicSchet cannot find are skipped.
        /// </summary>
        public void RecalcBoardsOnFilter(BOARDSDataTable tabBrd, DateTime Period, PayInterface.Envr.FilterItem filter)
        {
            try
            {
                foreach (BOARDSRow row in tabBrd.Rows)
                {
                    var role = FindLicSchet(row.IDPERS);

                    if (filter != null)
                        if (!IsFiltered((DataRow)role, filter, 0, Period))
                            continue;

                    if (role != null)
                    {
                        Env.Instance().Unit.GetBoard(role, Period, row.CDVO, row.GRAPHIC, RB_TYPE.CALCULATE_BOARD);
                    }

                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ResourceReestr.ErrorCalcBoard + ":\n" + ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Does work only when saved parameters exist and RecalcBoard is set. It rebuilds the year
        /// plan of each graphic for the year of CalcPeriod, then recalculates that period's boards
        /// with idpers and depart left at 0. Finally it clears the flag and saves it with
        /// SetParams, so the work happens once per setting. RecalcBoards catches its own
        /// exceptions, so the flag is cleared even if recalculation stopped early.
        /// </summary>
        public void RecalcPlanTime()
        {
            var oparams = Params.GetParams();
            if (oparams == null)
                return;

            if (oparams.RecalcBoard)
            {
                var envr = (PayInterface.IPayEnvr) MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr));

                var graph = envr.GetGraphics(Globals.CurrentFirm);
                foreach (GRAPHICRow row in graph.TabGraphics.Rows)
                {
                    // Graphics with a null CODE are skipped, and each GetPlanYear result's Item2
                    // replaces graph.
                    if (row[graph.TabGraphics.CODEColumn.ColumnName] != DBNull.Value)
                        graph = envr.GetPlanYear(Globals.CurrentFirm, row.CODE, oparams.CalcPeriod.Year, true, true,
                            ref graph, Env.Instance().EnvUAcc._UserID).Item2;
                }

                var boards = ((IPayBoards)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards))).GetBoards(Globals.CurrentFirm, oparams.CalcPeriod);
                RecalcBoards(boards, oparams.CalcPeriod);

                oparams.RecalcBoard = false;
                envr.SetParams(Globals.CurrentFirm, oparams);
            }
        }

        /// <summary>
        /// Deletes the stored board for person, period, cdvo and graphic. It then deletes the fact
        /// item for person, period and graphic from the firm's graphics environment, a step that
        /// does not use cdvo.
        /// </summary>
        public void DelBoard(long idpers, DateTime dt_rp, long cdvo, int graphic)
        {
            var brd = (IPayBoards)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards));
            brd.DelBoard(idpers, dt_rp, cdvo, graphic);

            var env = (IPayEnvr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr));
            env.GetEnvr(Globals.CurrentFirm)._Graphics.DelFactItem(idpers, dt_rp, graphic);
            var gr = (IPayGraphics)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics));
        }

        /// <summary>
        /// Removes from the cached zrpBoard the first row whose IDPERS and GRAPHIC match, treating
        /// null cells as 0. It returns without change when the table or either column is missing.
        /// </summary>
        public void RemoveBoard(long idpers, int graphic)
        {
            if (zrpBoard == null)
                return;
            if (!zrpBoard.Columns.Contains("IDPERS") || !zrpBoard.Columns.Contains(zrpLicSchet.GRAPHICColumn.ColumnName))
                return;

            foreach (DataRow row in zrpBoard.Rows)
            {
                var idpers2 = row["IDPERS"] == DBNull.Value ? 0 : int.Parse(row["IDPERS"].ToString());
                var graphic2 = row[zrpLicSchet.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(row[zrpLicSchet.GRAPHICColumn.ColumnName].ToString());

                if (idpers2 == idpers && graphic2 == graphic)
                {
                    // Removing from Rows inside the foreach would break the enumerator, so the
                    // loop stops at once, which also limits the removal to one row.
                    zrpBoard.Rows.Remove(row);
                    zrpBoard.AcceptChanges();
                    break;
                }
            }
        }
    }
}
