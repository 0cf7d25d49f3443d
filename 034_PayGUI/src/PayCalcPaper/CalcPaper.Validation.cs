/*
 * Handles edits to the fact-days and fact-hours editors of the calculation paper. Each handler
 * goes through the same steps. It checks that the shown period is the calc period and reads the
 * current totals from the displayed row. It then loads the board for the row's code, asks for
 * confirmation, rewrites the per-day hours and norms, saves through BoardEdit, recalculates the
 * unit and refreshes the register, board and paper views. Small helpers ask the VB application
 * service about storno records and find a person's privilege name for a period.
 */
using ZvitClientInterface;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using EvreTix;
using Infragistics.Win;
using PayGUI.PayEnv;
using PayGUI.PayTools.Params;
using PayInterface;
using PayInterface.Envr;

namespace PayGUI.PayCalcPaper
{
    /// <summary>
    /// For this control the EvreTix interface helpful to know what event was raised when control was activated or deactivated.
    /// </summary>
    public partial class CalcPaper : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Handles changing of value of FACTDAYS ultraTextEditor through user interface.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uteFactDays_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e)
        {
            // Applies a new fact-days entry for the current period. After confirmation the board
            // is normalised and saved, days are removed or added to match the entry, then pay is
            // recalculated and views refreshed. Any exception ends the handler with a message,
            // keeping saves already made.
            int oldValue = 0, newVal = 0;
            string CODEVYP = "";
            short DAYS = 0;
            PayInterface.Envr.BoardItem brBoard = null;
            PayGUI.PayBoard.BoardEdit boardEdit = new PayGUI.PayBoard.BoardEdit();
            List<PayInterface.Envr.BoardItem> list = new List<PayInterface.Envr.BoardItem>();
            bool change = true;
            int days = 0;
            try
            {
                // If the paper shows a period other than the current calc period, the edit is
                // undone and nothing is saved.
                if (PayTools.Params.Params.Param.CalcPeriod != ((CalcPaperMng)_CalcPaperMng)._Period)
                {
                    uteFactDays.Undo();
                    return;
                }
                oldValue = Convert.ToInt32(GetValue("FACTDAYS"));
                newVal = Convert.ToInt32(uteFactDays.Value);
                CODEVYP = GetValue(Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName);
                if (CODEVYP != "")
                {
                    brBoard = GetBoard(Convert.ToInt32(CODEVYP));
                }
                // Gives the number of days in the period month when the period is the first of the
                // month. For a 30-day month, adding one month and stepping back one day lands on
                // day 30.
                DAYS = (short)(((CalcPaperMng)_CalcPaperMng)._Period.AddMonths(1).AddDays(-1).Day);
                // The dialog is shown only when the entry differs from the displayed value,
                // because && short-circuits. Declining takes the same path as an unchanged value.
                if (newVal != oldValue && MsgBox.Show("Ви дійсно хочете змінити фактичний час?", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                {
                    change = true;
                    // vo and the hour arrays hold 31 day slots, where index i is day i+1. Each day
                    // with this code and a nonzero day norm has that norm moved into its hours and
                    // the norm zeroed, so those days count as fact days in the recount below.
                    int[] vo = brBoard.get_vos();
                    int hh = 0;
                    for (int i = 0; i < 31; i++)
                    {
                        double ah = 0;
                        if (vo[i] == Convert.ToInt32(CODEVYP) && brBoard.GetNormHour((short)(i + 1), PayInterface.Envr.NORM_HOUR.NH_DAY) != 0)
                        {
                            ah = brBoard.GetNormHour((short)(i + 1), PayInterface.Envr.NORM_HOUR.NH_DAY);
                            brBoard.set_hour(i + 1, ah);
                            brBoard.SetNormHour((short)(i + 1), 0, PayInterface.Envr.NORM_HOUR.NH_DAY, 0);
                            brBoard.Ischange = (short)PayInterface.Envr.StatusItem.ItemChange;
                        }
                    }
                    // The normalised board is saved before the recount, so the add and remove
                    // branches work from the stored state.
                    list.Add(brBoard);
                    boardEdit.SaveBoards(list);
                    list.Clear();
                    // Recounts the days that have this code and nonzero hours, and this count
                    // replaces oldValue. The difference is taken against the board, not the
                    // displayed value. For example, a display of 20, a board count of 19 and an
                    // entry of 17 give 2 days to remove.
                    vo = brBoard.get_vos();
                    double[] hours = brBoard.get_hours();
                    for (int i = 0; i < 31; i++)
                    {
                        if (vo[i] == Convert.ToInt32(CODEVYP) && hours[i] != 0)
                        {
                            hh++;
                        }
                    }
                    oldValue = hh;
                }
                else
                {
                    change = false;
                }

                // Runs only after a confirmed change; change stays false when the dialog is
                // declined.
                if (change && newVal < oldValue)
                {

                    days = oldValue - newVal;
                    int[] vo = brBoard.get_vos();
                    double[] hours = brBoard.get_hours();
                    for (int i = 0; i < 31; i++)
                    {
                        double a = 0, ah = 0;
                        // Takes qualifying days in month order until the surplus is used up. A
                        // qualifying day has this code, a zero day norm and nonzero hours. Its
                        // hours become the day norm, which is 0 by the condition, and its old
                        // hours are stored as the day norm with the extra flag set. With a surplus
                        // of 2, only the first two qualifying days change.
                        if (vo[i] == Convert.ToInt32(CODEVYP) && days > 0 && brBoard.GetNormHour((short)(i + 1), PayInterface.Envr.NORM_HOUR.NH_DAY) == 0 && hours[i] != 0)
                        {
                            ah = hours[i];
                            a = brBoard.GetNormHour((short)(i + 1), PayInterface.Envr.NORM_HOUR.NH_DAY);
                            brBoard.set_hour(i + 1, a);
                            brBoard.SetNormHour((short)(i + 1), 0, PayInterface.Envr.NORM_HOUR.NH_DAY, ah, true);
                            brBoard.Ischange = (short)PayInterface.Envr.StatusItem.ItemChange;
                            days--;
                        }
                    }
                    list.Add(brBoard);
                    boardEdit.SaveBoards(list);
                    // Recalculation runs after the save so that it reads the updated board. The
                    // three refreshes then redraw the register, the board and this paper.
                    Env.Instance().EnvCalc.CalculateUnit(((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshReestr(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshBoardAll(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, brBoard, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshCP(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                }
                else if (change && newVal > oldValue && newVal <= DAYS)
                {
                    // Adding days is allowed only up to the month's day count. A larger confirmed
                    // entry falls through to the plain save branch further down.
                    int oldObj = Convert.ToInt32(CODEVYP);
                    int car = brBoard.Graphic;
                    days = newVal - oldValue;
                    int[] vo = brBoard.get_vos();
                    double[] hours = brBoard.get_hours();
                    List<double> nodes = new List<double>();
                    // Collects the positive hour counts of the board's graphic cycle to fill new
                    // days. Zero entries are skipped, and if none remain a single 8-hour value is
                    // used.
                    foreach (PayData.Graphic.CYCLERow item in ((IPayEnvr)(MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)))).GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Graphics.GetGraphicCycle(car).Rows)
                    {
                        if (item.CNT_HOURS > 0)
                        {
                            nodes.Add(item.CNT_HOURS);
                        }
                    }
                    if (nodes.Count == 0)
                    {
                        nodes.Add(8);
                    }
                    // k walks the cycle values and wraps to 0 after the last one. With values 8
                    // and 7, the added days get 8, 7, 8 and so on.
                    short k = 0;
                    for (short i = 0; i < DAYS; i++)
                    {
                        double a = 0;
                        short m = 0;
                        a = nodes[k];
                        PayInterface.Envr.NORM_HOUR NH_DAY_TYPE = NORM_HOUR.NH_DAY;
                        m = (short)(i + 1);
                        // The day type from get_vo picks the norm kind: Saturday maps to the
                        // Saturday norm and the vacation type maps to the Sunday norm. Every other
                        // type keeps the day norm.
                        switch ((PayInterface.Period.DAY_TYPE)brBoard.get_vo(m))
                        {
                            case PayInterface.Period.DAY_TYPE.HDT_SATURDAY:
                                NH_DAY_TYPE = NORM_HOUR.NH_SATURDAY;
                                break;
                            case PayInterface.Period.DAY_TYPE.HDT_VACATION:
                                NH_DAY_TYPE = NORM_HOUR.NH_SUNDAY;
                                break;
                            default:
                                break;
                        }
                        // The norms are cleared on every day of the month, not only on the days
                        // that get added.
                        brBoard.ClearNormHour(m);
                        // A day is added only if it carries a different code, days are still
                        // wanted, and its type mapped to the Saturday or Sunday norm. Such a day
                        // gets the cycle value as its norm, fact norm and hours, and takes this
                        // code.
                        if (vo[i] != oldObj && days > 0)
                        {
                            if (NH_DAY_TYPE == NORM_HOUR.NH_SUNDAY || NH_DAY_TYPE == NORM_HOUR.NH_SATURDAY)
                            {
                                brBoard.SetNormHour(m, 0, NH_DAY_TYPE, a);
                                brBoard.SetNormHour(m, 0, NORM_HOUR.NH_FACT, a);
                                brBoard.set_vo(m, oldObj);
                                brBoard.set_hour(m, a);
                                days--;
                                k++;
                                if (k >= nodes.Count)
                                {
                                    k = 0;
                                }
                            }
                        }
                    }
                    brBoard.Ischange = (short)PayInterface.Envr.StatusItem.ItemChange;
                    list.Add(brBoard);
                    boardEdit.SaveBoards(list);
                    list.Clear();
                    // After saving, the board is read back for the calc period, code and graphic.
                    // The editor then shows the stored fact days rather than the typed value, so
                    // fewer days appear when there were not enough eligible days. That read-back
                    // board is saved again.
                    brBoard = Env.Instance().Unit.GetBoard(((CalcPaperMng)_CalcPaperMng)._RowLS, PayTools.Params.Params.Param.CalcPeriod, oldObj, car);
                    uteFactDays.Value = brBoard.FactTime.Days.ToString();
                    brBoard.Ischange = (short)PayInterface.Envr.StatusItem.ItemChange;
                    list.Add(brBoard);
                    boardEdit.SaveBoards(list);
                    Env.Instance().EnvCalc.CalculateUnit(((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshReestr(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshBoardAll(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, brBoard, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshCP(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                }
                else if (change)
                {
                    // This branch covers a confirmed change where the recount already matches the
                    // entry or the entry exceeds the month's days. It saves the normalised board
                    // and recalculates.
                    list.Add(brBoard);
                    boardEdit.SaveBoards(list);
                    Env.Instance().EnvCalc.CalculateUnit(((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshReestr(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshBoardAll(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, brBoard, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshCP(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                }
                else
                {
                    // When the change is declined or unchanged, the editor text is put back to the
                    // previous value.
                    uteFactDays.Value = oldValue.ToString();
                }
            }
            catch (Exception ex)
            {
                // Errors are only reported. Saves made earlier in the handler stay in place and
                // the editor keeps the typed text.
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Handles changing of value of FACTHOURS ultraTextEditor through user interface.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uteFactHours_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e)
        {
            // Spreads a new fact-hours total evenly over the worked days of the code, sets the
            // overtime and fact norms, saves, recalculates and refreshes. Any exception is
            // reported and the editor is undone.
            int fd = 0;
            double oldValue = 0, newVal = 0;
            string CODEVYP = "";
            bool change = true;
            int[] vos;
            double[] hours;
            PayInterface.Envr.BoardItem brBoard = null;
            PayGUI.PayBoard.BoardEdit boardEdit = new PayGUI.PayBoard.BoardEdit();
            List<PayInterface.Envr.BoardItem> list = new List<PayInterface.Envr.BoardItem>();
            try
            {
                DateTime dtPeriod = ((CalcPaperMng)_CalcPaperMng)._Period;
                if (PayTools.Params.Params.Param.CalcPeriod != dtPeriod)
                {
                    uteFactHours.Undo();
                    return;
                }
                // fd is the number of fact days used as the divisor. The condition below leaves
                // change false when fd is 0, so the division is only used after a positive count.
                fd = Convert.ToInt32(GetValue("FACTDAYS"));
                oldValue = Convert.ToDouble(GetValue("FACTHOURS"));
                newVal = Convert.ToDouble(uteFactHours.Value);
                CODEVYP = GetValue(Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName);
                if (CODEVYP != "")
                {
                    brBoard = GetBoard(Convert.ToInt32(CODEVYP));
                }
                if (fd > 0 && newVal != oldValue && MsgBox.Show("Ви дійсно хочете змінити фактичний час?", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                {
                    change = true;
                }
                else
                {
                    change = false;
                }
                // t is the even share per day, and an entry above 24 hours per day is refused. For
                // example, 168 hours over 21 days gives 8 hours on each day.
                if (change && newVal / fd <= 24)
                {

                    vos = brBoard.get_vos();
                    hours = brBoard.get_hours();
                    double t = 0;
                    t = newVal / fd;
                    IPayEnvr envr = ((IPayEnvr)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)));
                    PayData.Graphic.GRAPHICRow graphicR = envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Graphics.GetGraphic(brBoard.Graphic);
                    // The virtual board supplies the calendar hours of each day in the period.
                    // These are compared with t to work out overtime.
                    CalendarItem item = envr.GetVirtualBoard(ZvitClientInterface.Client.Globals.CurrentFirm, brBoard.IdPers, brBoard.Graphic, dtPeriod, PayInterface.Period.GetLastDay(dtPeriod), true, string.Empty, 0, brBoard.CdVo, false);
                    for (int i = 0; i < 31; i++)
                    {
                        // Only days with this code, a zero day norm and nonzero hours receive t.
                        // The other days keep their values.
                        if (vos[i] == Convert.ToInt32(CODEVYP) && brBoard.GetNormHour((short)(i + 1), PayInterface.Envr.NORM_HOUR.NH_DAY) == 0 && hours[i] != 0)
                        {
                            brBoard.set_hour(i + 1, t);
                            double lh;
                            // A missing USEDOP value is treated as 1, which enables the overtime
                            // calculation.
                            if (!graphicR.IsUSEDOPNull())
                                lh = graphicR.USEDOP;
                            else
                                lh = 1;
                            if (lh == 1)
                            {
                                // The calendar day is looked up as period plus i days, which
                                // matches slot i when the period is the first of the month.
                                // Overtime is t minus the calendar hours, floored at 0. For
                                // example, t of 9 against 8 calendar hours gives 1.
                                double hour = item.ArrDays[dtPeriod.AddDays(i)].Hour;
                                double notHour = t - hour;
                                brBoard.SetNormHour((short)(i + 1), 0, NORM_HOUR.NH_OVERTIME, (notHour) > 0 ? notHour : 0);
                            }
                            else
                            {
                                // When USEDOP is anything other than 1, overtime is written as 0
                                // on every updated day.
                                brBoard.SetNormHour((short)(i + 1), 0, NORM_HOUR.NH_OVERTIME, 0);
                            }
                            // The fact norm always receives the full share t, whatever overtime
                            // was set.
                            brBoard.SetNormHour((short)(i + 1), 0, NORM_HOUR.NH_FACT, t, true);
                            brBoard.Ischange = (short)PayInterface.Envr.StatusItem.ItemChange;
                        }
                    }
                    list.Add(brBoard);
                    boardEdit.SaveBoards(list);
                    Env.Instance().EnvCalc.CalculateUnit(((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshReestr(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshBoardAll(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, brBoard, ((CalcPaperMng)_CalcPaperMng)._Period);
                    Env.Instance().Unit.RefreshCP(((CalcPaperMng)_CalcPaperMng)._MainWindow, ((CalcPaperMng)_CalcPaperMng)._RowLS, ((CalcPaperMng)_CalcPaperMng)._Period);

                }
                else
                {
                    // An unconfirmed or refused entry, including one above 24 hours per day,
                    // restores the previous total in the editor.
                    uteFactHours.Value = oldValue.ToString();
                }

            }
            catch (Exception ex)
            {
                // Unlike the fact-days handler, this one undoes the editor before reporting the
                // error. Saves already made are not reversed.
                uteFactHours.Undo();
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Asks the VB application service whether a storno record of the IS_Vyp_Dni type exists
        /// for the given code.
        /// </summary>
        private bool IsStornoRecExistsD(long code)
        {
            return ((IPayVBApplication)(MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)))).IsStornoRecord(code, TYPE_STORNO_REC.IS_Vyp_Dni);
        }
        /// <summary>
        /// Asks the same service whether a storno record exists for the person, the three codes and
        /// the start date.
        /// </summary>
        private bool IsStornoRecExists(long person, long codeM, long codeD, long codeS, DateTime dt_beg)
        {
            return ((IPayVBApplication)(MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)))).IsStornoRecord(person, codeM, codeD, codeS, dt_beg);
        }
        /// <summary>
        /// Returns the name of the first privilege of the person whose reference entry passes the
        /// period rule and whose validity overlaps the period month. It returns the empty string
        /// when none matches or on any error.
        /// </summary>
        private string GetLsPrivilage(double person, DateTime period)
        {
            string str = "";            
            
            bool isInvalid;
            // This value marks reference entries that have no period of their own.
            DateTime dateNO = new DateTime(2001, 1, 1);
            PayInterface.Envr.ChevItem foPriv = new PayInterface.Envr.ChevItem(0, DateTime.MinValue, 0, string.Empty, 0, 0);
            DateTime dtLastDay = PayInterface.Period.GetLastDay(period.Year, period.Month);
            // Periods before the fixed cut-off accept only entries marked with no period. Later
            // periods accept only entries that have a real period no later than the requested one.
            if (period >= new DateTime(2004, 1, 1))
            {
                isInvalid = false;
            }
            else
            {
                isInvalid = true;
            }
            try
            {
                foreach (PayInterface.Units.LicPilgiItem item in ((PayEnv.Env.Instance().Unit.GetEnvr())._Units.GetPilgi((long)person)))
                {
                    // A privilege with no reference entry, where GetFoPriv returns null, is
                    // skipped.
                    foPriv = PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetFoPriv(item.Cd_priv);
                    if (foPriv != null)
                    {
                        if (isInvalid)
                        {
                            if (foPriv.Period != dateNO)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (foPriv.Period != dateNO)
                            {
                                if (foPriv.Period > period)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // The privilege range is widened to whole months. The start moves to the
                        // first of its month and the end moves to the last day of its month, while
                        // a minimum start or a minimum or maximum end counts as open.
                        DateTime dateT1 = DateTime.MinValue;
                        DateTime dateT2 = DateTime.MaxValue;
                        if (item.Dt_beg != DateTime.MinValue)
                        {
                            dateT1 = new DateTime(item.Dt_beg.Year, item.Dt_beg.Month, 1);
                        }
                        if (item.Dt_end != DateTime.MinValue && item.Dt_end != DateTime.MaxValue)
                        {
                            dateT2 = PayInterface.Period.GetLastDay(new DateTime(item.Dt_end.Year, item.Dt_end.Month, 1));
                        }
                        // The ranges overlap when the privilege starts by the period's last day
                        // and ends on or after the period start. A privilege starting on the 15th
                        // of the period month qualifies because its start becomes the 1st.
                        if (dtLastDay >= dateT1 && period <= dateT2)
                        {
                            str = foPriv.Name;
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception is swallowed and the result found so far is returned. The result
                // is still empty then, because the loop breaks right after setting it.
                return str;
            }
            return str;
        }
        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">Whether or not to dispose of managed resources as well</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, and the base class
            // cleanup always runs.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
