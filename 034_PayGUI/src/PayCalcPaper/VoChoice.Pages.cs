/*
 * Fills and reads back the tab pages of a dialog where a charge or deduction type is chosen for a
 * pay calculation. SetActivePage puts values into one tab's controls (cases 0 to 14). The values
 * come from the preselected record held in charge or deducate when its Cdvo matches, and otherwise
 * days and hours come from the timesheet board of the chosen period. GetActivePage reads the
 * controls of the selected tab back into a new LicVoItem, and its switch uses the same case
 * numbers and controls as SetActivePage. Both methods share the fields charge, deducate,
 * _CalcPaper, _Period and _Jobs. InitVo builds the group panels and the grid. While it sets up the
 * names and parameters, it sets the chosen code into charge or deducate for a short time and then
 * clears it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using PayData;
using static PayData.Calculate;
using static PayData.Vos;
using PayGUI.PayEnv;
using PayGUI.Properties;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace PayGUI.PayCalcPaper
{
    public partial class VoChoice : FormZBase
    {
        /// <summary>
        /// Установка прав просмотра
        /// </summary>
        private void SetViewPrivilage(int cdvo)
        {
            // The four privilege controls are shown only when the handbook says the code uses the
            // OVERTIME or PAY_LESS calculation method. In every other case they are hidden.
            if (PayEnv.Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.OVERTIME, cdvo) ||
                PayEnv.Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.PAY_LESS, cdvo))
            {
                this.ulPilga.Visible = true;
                this.ulPilgaSum.Visible = true;
                this.utePilga.Visible = true;
                this.nudPilgaSum.Visible = true;
            }
            else
            {
                this.ulPilga.Visible = false;
                this.ulPilgaSum.Visible = false;
                this.utePilga.Visible = false;
                this.nudPilgaSum.Visible = false;
            }   
        }
        /// <summary>
        /// Отбор выбранного периода
        /// </summary>
        private DateTime GetSelPeriod()
        {
            // The month combo is zero-based, so index 2 gives month 3, on day 1 of the year from
            // nudYear. A month must be selected: index -1 would give month 0, and the DateTime
            // constructor throws ArgumentOutOfRangeException for that.
            return new DateTime((int)this.nudYear.Value, this.cbMonth.SelectedIndex + 1, 1);
        }
        /// <summary>
        /// Загрузка полей для создаваемой начисленной выплаты
        /// </summary>
        private BoardItem GetBoardOnPeriod(DateTime period)
        {
            // With no calc paper the method returns an empty BoardItem, not null. Null is returned
            // only when the work schedule is missing, and SetActivePage checks for that null
            // before it reads FactTime.
            BoardItem item = new BoardItem();
            if (_CalcPaper == null) { return item; }

            // The cached board is reused when it was built for exactly the requested period.
            if (_BoardOnPeriod.Dt_rp == period)
            {
                item = _BoardOnPeriod;
            }
            else if (_Period == this.GetSelPeriod())
            {
                // This test compares the dialog's own _Period with the selected period, not with
                // the period argument. When they are equal, the calc paper's current board is
                // used.
                item = this._CalcPaper.GetBoard();
            }
            else
            {
                // The DBNull checks by column name come before the typed CDVO and GRAPHIC
                // accessors, because typed DataSet accessors throw on a null column. A null CDVO
                // becomes 0.
                LicSchet.LICSCHETRow licRow = _CalcPaper.GetPerson();
                int cdvo = licRow[Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName] == DBNull.Value ? 0 : licRow.CDVO;
                int graphic = licRow[Env.Instance().Unit.ZrpLicSchet.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : licRow.GRAPHIC;
                // Without a work schedule no board can be built. The user is warned and null is
                // returned, so the caller leaves days and hours at 0.
                if (graphic == 0)
                {
                    MsgBox.Show("Не вказано графік роботи працівника.", MessageBoxIcon.Warning);
                    return null;
                }
                // This board is built for the chosen period, which differs from the dialog's
                // period.
                item = Env.Instance().Unit.GetBoard(licRow, period, cdvo, graphic, RB_TYPE.ACTUAL);
            }
            return item;
        }
        /// <summary>
        /// Текущий выбранный вид начисления
        /// </summary>
        private VOSRow getActiveVo()
        {
            // Returns null when the grid has no data source, when there is no current row, or when
            // the current row is not a VOSRow.
            if (this.dtbindingSrc.DataSource == null) { return null; }
            DataRowView vo = dtbindingSrc.Current as DataRowView;
            if (vo == null) { return null; }
            return vo.Row as VOSRow;
        }

        /// <summary>
        /// Активация вкладки вида начисления
        /// </summary>
        private void SetActivePage(VO_TYPE type, int index, int cdvo, bool param_clear)
        {
            // тарификация
            bool is_board = false;
            // These defaults stay in place for a new record or when param_clear is true. cntChild
            // starts at 1, not 0, so a fresh tab 14 shows account code "1".
            long code = 0;
            int days = 0; // отработано дней
            int cntChild = 1; // кол-во детей
            int benefit = 0; // вид льготы(код из списка)
            int grafik = 0;
            int sp = 0;
            string number = string.Empty;
            double hours = 0; // отработано часов
            double rsum = 0; // начсислено или удержано
            double koef = 0; // процент
            double krsum = 0; //нач.сумма
            DateTime dt_beg = DateTime.MinValue; // с
            DateTime dt_end = DateTime.MinValue; // по
            // When param_clear is true, nothing is taken from the preselected record. Only the
            // board's days and hours fill the tab. Case 14 is the exception, because it loads its
            // own values from charge again.
            if (!param_clear)
            {
                // берем из начисления
                if (type == VO_TYPE.CHARGE)
                {
                    // Values come from the preselected charge only when its code is the code being
                    // shown. Choosing a different type in the grid gives empty fields.
                    if (cdvo == charge.Cdvo)
                    {
                        is_board = true;
                        code = charge.CodeRec;
                        days = charge.Days;
                        hours = charge.Hours;
                        rsum = charge.Rsum;
                        koef = charge.Percent;
                        dt_beg = charge.Dt_beg;
                        dt_end = charge.Dt_end;
                        number = charge.Account;
                        cntChild = charge.Intt;
                        benefit = charge.Privilage;
                        // берем не округленное
                        krsum = this._CalcPaper.GetCalcSum();
                        // сетка с графиком и формой тарификации
                        sp = this._CalcPaper.GetCurrSP();
                        grafik = this._CalcPaper.GetCurrGraphic();

                        // Sets the period editor to the calc paper's current period of use, so the
                        // tab shows the period the record was made for.
                        this.SetPeriodEdit(this._CalcPaper.GetCurrUP());
                    }
                }
                else if (cdvo == deducate.Cdvo)
                {
                    // The deduction path fills fewer fields than the charge path: account number,
                    // child count, privilege, grid and schedule stay at their defaults.
                    is_board = true;
                    code = deducate.CodeRec;
                    days = deducate.Days;
                    hours = deducate.Hours;
                    rsum = deducate.Rsum;
                    koef = deducate.Percent;
                    dt_beg = deducate.Dt_beg;
                    dt_end = deducate.Dt_end;
                    // берем не округленное
                    krsum = this._CalcPaper.GetCalcSum();
                    this.SetPeriodEdit(this._CalcPaper.GetCurrUP());
                }
            }
            // берем дни из табелей 
            if (!is_board && index != 4 && index != 7)
            {
                // Tabs 4 and 7 (sick leave and benefit) do not take days from the board. For every
                // other tab without a loaded record, the board's worked days and hours of the
                // selected period are used. A null board leaves both at 0.
                BoardItem item = GetBoardOnPeriod(this.GetSelPeriod());
                if (item != null)
                {
                    days = item.FactTime.Days;
                    hours = item.FactTime.Hours;
                }
            }

            // This runs for every tab before the switch, whatever the index is.
            SetViewPay(cdvo);
            // начисления
            switch (index)
            {
                // Only tab 0 turns its day and hour editors back on. The grid and schedule combo
                // get sp and grafik, which are nonzero only when they come from a loaded charge.
                case 0: // по часам чтолько фактич. Дней, тарификация + компенсация
                    this.nudDays1.Enabled = true;
                    this.nudHours1.Enabled = true;
                    this.ulDays1.Enabled = true;
                    this.ulHours1.Enabled = true;
                    this.nudDays1.Value = days;
                    this.nudHours1.Value = System.Convert.ToDecimal(hours);
                    this.nudPerc1.Value = (decimal)koef;
                    setSum(this.nudSum1, rsum, true, false, false);
                    this.setViewSPCombo(cdvo, sp, grafik);
                    break;
                case 1: // по дням
                    // For a code that uses the vacation-pay method, days are forced to 0 instead
                    // of taking the board's days.
                    if (!Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.VAC_PAY, cdvo))
                    {
                        this.nudDays2.Value = days;
                    }
                    else
                    {
                        this.nudDays2.Value = 0;
                    }
                    setSum(this.nudSum2, rsum, true, false, false);
                    break;
                case 2: // по часам
                    this.nudHours3.Value = (decimal)hours;
                    setSum(this.nudSum3, rsum, true, false, false);
                    break;
                case 3: // процент
                    this.nudPerc4.Value = (decimal)koef;
                    setSum(this.nudSum4, rsum, true, false, false);
                    break;
                case 4: // больничный
                    // In view mode, when a charge or deduction is preselected, the date, day and
                    // hour editors are locked. In every other case they stay editable.
                    bool enabled = true;
                    if (this._ViewParams)// если просмотр то не обновляем
                    {
                         if(charge.Cdvo != 0 || deducate.Cdvo != 0){enabled = false;}
                     }

                     // DateTime.MinValue means "no date" here and gives an empty mask.
                     // GetActivePage reads an empty mask as "leave the date unset".
                     if (dt_beg == DateTime.MinValue) { this.mtbDataBeg5.Text = string.Empty; }
                     else { this.mtbDataBeg5.Text = dt_beg.ToShortDateString(); }

                     if (dt_end == DateTime.MinValue) { this.mtbDataEnd5.Text = string.Empty; }
                     else { this.mtbDataEnd5.Text = dt_end.ToShortDateString(); }

                     this.mtbDataBeg5.Enabled = enabled;
                     this.mtbDataEnd5.Enabled = enabled;

                     this.nudDays5.Enabled = enabled;
                     this.nudHours5.Enabled = enabled;

                     this.nudDays5.Value = days;
                     this.nudHours5.Value = System.Convert.ToDecimal(hours);
                     this.nudPerc5.Value = (decimal)koef;
                     setSum(this.nudSum5, rsum, true, false, false);
                     this.uteNumber.Text = number;

                     // When no privilege came from the record, parameter 318 of the code is tried.
                     // Any result outside 1 to 10 becomes 1. For example, a missing parameter or a
                     // value of 12 both end as 1.
                     if (benefit <= 0)
                     {
                         if (ParamVo.ExistParam(cdvo, 318))
                         {
                             benefit = ParamVo.GetParamAsInt(cdvo, 318);
                         }
                         // преобразование к дефолтному значению
                         if (benefit <= 0 || benefit > 10)
                         {
                             benefit = 1;
                         }
                     }

                     // The Tag keeps the numeric code, and GetActivePage case 4 reads it back into
                     // Privilage.
                     this.uteLicReason.Tag = benefit;
                     if (benefit == -1)
                     {
                         this.uteLicReason.Text = string.Empty;
                     }
                     else if (benefit == 0)
                     {
                         this.uteLicReason.Text = string.Empty;
                     }
                     else
                     {
                         // The reference book is looked up by benefit code. The name is shown only
                         // when the returned record has more than one field. Otherwise the text is
                         // left as it was.
                         IRefBook refbook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
                         Dictionary<string, object> rRefBook = refbook.GetRecord(486, benefit);
                         if (rRefBook.Count > 1)
                         {
                             this.uteLicReason.Text = rRefBook["NAME"].ToString();
                         }
                     }

                     // The average and the calculation-period grid come from the calc paper only
                     // when an existing record was loaded. For a new entry they keep their current
                     // values.
                     if (is_board && this._CalcPaper != null)
                     {
                         // средняя
                         this.nudAvg5.Value = this._CalcPaper.GetRSum1();

                         // расчетные периоды
                         vo_edit.SetGridCalcPer(this.dtbindCalcPer, GetCalcPeriod(code), this.ugCalcPeriods, _CalcPaper.GetCurrUP());
                     }
                     break;
                case 5: // отпускные
                    this.nudDays6.Value = days;
                    this.nudPerc6.Value = (decimal)koef;
                    setSum(this.nudSum6, rsum, true, false, false);
                    break;
                case 6: // надбавка за вечерние дежурства (нет )
                    this.nudHours7.Value = (decimal)hours;
                    this.nudPerc7.Value = (decimal)koef;
                    setSum(this.nudSum7, rsum, true, false, false);
                    break;
                case 7: // пособие
                    // The benefit tab uses the same MinValue-to-empty rule for its dates as the
                    // sick-leave tab.
                    if (dt_beg == DateTime.MinValue) { this.mtbDataBeg8.Text = string.Empty; }
                    else { this.mtbDataBeg8.Text = dt_beg.ToShortDateString(); }

                    if (dt_end == DateTime.MinValue) { this.mtbDataEnd8.Text = string.Empty; }
                    else { this.mtbDataEnd8.Text = dt_end.ToShortDateString(); }

                     this.nudDays8.Value = days;
                     setSum(this.nudSum8, rsum, true, false, false);
                     this.nudCntChild.Value = cntChild;
                     // As on tab 4, the average and the calculation periods are filled only for a
                     // loaded record, using that record's code.
                     if (is_board && this._CalcPaper != null)
                     {
                         this.nudAvg8.Value = this._CalcPaper.GetRSum1();
                         // расчетные периоды
                         vo_edit.SetGridCalcPer(this.dtbindCalcPer, this.GetCalcPeriod(code), this.ugCalcPeriods, _CalcPaper.GetCurrUP());
                     }
                     break;
                case 8: // сумма
                    // For codes that use the ADD_FORM method, the extra field shows the stored
                    // value for the month before _Period, or 0 when none exists. GetActivePage
                    // writes this field back to the same month.
                    if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.ADD_FORM, cdvo))
                    {
                        bool visible = true;
                        IPayCalculate pc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
                        this.nudSum9_INDFIX.Visible = visible;
                        this.ulSum9_INDFIX.Visible = visible;
                        if (pc.IsIndFix(this._IdPers, this._Period.AddMonths(-1)))
                        {
                            this.nudSum9_INDFIX.Value = Convert.ToDecimal(pc.GetIndFix(this._IdPers, this._Period.AddMonths(-1)));
                        }
                        else
                        {
                            this.nudSum9_INDFIX.Value = Decimal.Zero;
                        }
                    }
                    else
                    {
                        this.nudSum9_INDFIX.Visible = false;
                        this.ulSum9_INDFIX.Visible = false;
                    }
                    this.nudSum9.Value = Convert.ToDecimal(rsum);
                    break;
                case 9: // по дням 
                    this.nudDays10.Value = days;
                    setSum(this.nudSum10, rsum, true, false, false);
                    break;
                case 10: // переработка
                    this.nudDays11.Value = days;
                    this.nudHours11.Value = (decimal)hours;
                    setSum(this.nudSum11, rsum, true, false, false);
                    break;
                case 11: // компенсация
                    // The percent editor is shown only when the code's calculation method equals
                    // 32.
                    if (envr._Vo.GetVo(cdvo).Method != 32)
                    {
                        this.ulPerc12.Visible = false;
                        this.nudPerc12.Visible = false;
                    }
                    else
                    {
                        this.ulPerc12.Visible = true;
                        this.nudPerc12.Visible = true;
                    }
                    this.nudDays12.Value = days;
                    this.nudHours12.Value = (decimal)hours;
                    this.nudPerc12.Value = (decimal)koef;
                    // для изменения прожиточного минимума
                    if (krsum == 0 && ParamVo.ExistParam(cdvo, 319))
                    {
                        // The start sum from parameter 319 is used only when no start sum came
                        // from the record, that is, when krsum is still 0.
                        krsum = ParamVo.GetParamAsDbl(cdvo, 319);
                    }
                    this.nudSumStart12.Value = (decimal)krsum;
                    this.nudSum12.Value = (decimal)rsum;
                    setSum(this.nudSum12, rsum, true, false, false);
                    break;
                case 12: // за выслугу лет
                    this.nudPerc13.Value = (decimal)koef;
                    this.nudSumStart13.Value = (decimal)krsum;
                    this.nudSum13.Value = (decimal)rsum;
                    setSum(this.nudSum13, rsum, true, false, false);
                    // перезапишем код из выбранной началки
                    if (this._CalcPaper != null)
                    {
                        // cntChild is reused here as the privilege code and is replaced by the
                        // calc paper's value. -1 shows the social-privilege resource text, 0 shows
                        // nothing, and any other code is looked up in reference book 430.
                        cntChild = this._CalcPaper.GetPrivCD();
                    }
                    this.utePilga.Tag = cntChild;
                    if (cntChild == -1)
                    {
                        this.utePilga.Text = Resources.SocPrivilage;
                    }
                    else if (cntChild == 0)
                    {
                        this.utePilga.Text = string.Empty;
                    }
                    else
                    {
                        IRefBook refbook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
                        Dictionary<string, object> rRefBook = refbook.GetRecord(430, cntChild);
                        if (rRefBook.Count > 1)
                        {
                            this.utePilga.Text = rRefBook["NAME"].ToString();
                        }
                    }
                    // ппрояем сумму льготы
                    this.nudPilgaSum.Value = 0;
                    if (this._CalcPaper != null)
                    {
                        // Without a calc paper the privilege sum stays at the 0 set just above.
                        this.nudPilgaSum.Value = (decimal)this._CalcPaper.GetPrivSum();
                    }
                    break;
                case 13: // аккордные раб. с трудоемкостью
                    this.nudDays14.Value = days;
                    this.nudHours14.Value = (decimal)hours;
                    // On this tab the percent value goes into a coefficient editor through the
                    // same setSum helper used for sums.
                    setSum(this.nudKoef14, koef, true, false, false);
                    setSum(this.nudSum14, rsum, true, false, false);
                    // Jobs are loaded by record code, which is 0 for a new entry. GetActivePage
                    // case 13 copies _Jobs into the item unchanged.
                    this._Jobs = loadJobs(code);
                    break;
                case 14: // компенсация по трудоустройству
                     int filltn = 0;
                     // если начисление загружаем доп.аттрибуты
                     if (type == VO_TYPE.CHARGE && cdvo == charge.Cdvo)
                     {
                         rsum = charge.Rsum;
                         koef = charge.Percent;
                         // This block ignores param_clear and loads the charge's sum, percent,
                         // recipient and account again whenever the code matches. The recipient is
                         // Board when that is nonzero, otherwise Filltn.
                         filltn = charge.Board != 0 ? (int)charge.Board : charge.Filltn;
                         cntChild = charge.Intt;
                     }
                     this.nudDays15.Value = days;
                     this.nudHours15.Value = (decimal)hours;
                     this.nudPerc15.Value = (decimal)koef;
                     setSum(this.nudSum15, rsum, true, false, false);

                     // получатель выплат
                     LicSchet.LICSCHETRow license = null;
                     if (filltn != 0)
                     {
                         // A recipient code of 0 skips the lookup. Either that or a failed lookup
                         // clears both recipient fields.
                         license = Env.Instance().Unit.FindLicSchet(filltn);
                     }

                     if (license == null)
                     {
                         this.utePersonCD15.Text = string.Empty;
                         this.utePerson15.Text = string.Empty;
                     }
                     else
                     {
                         // Null TN or NAME columns show as empty text rather than going through
                         // the typed accessors, which would throw.
                         this.utePersonCD15.Text = license[Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName] == DBNull.Value ? string.Empty : license.TN.ToString();
                         this.utePerson15.Text = license[Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : license.NAME;
                     }

                     // The Tag keeps the recipient code, which GetActivePage parses into Filltn.
                     // The text fields only show the recipient.
                     this.utePersonCD15.Tag = filltn;

                     // счет получателя выплат
                     this.uteSchetCD15.Text = cntChild.ToString(System.Globalization.CultureInfo.InvariantCulture);
                     this.uteSchet15.Text = string.Empty;
                     if (cntChild != 0)
                     {
                         Dictionary<int, string> listTypeCalc = vo_edit.GetTypeCalc();
                         if (listTypeCalc.ContainsKey(cntChild))
                         {
                             this.uteSchetCD15.Text = cntChild.ToString(System.Globalization.CultureInfo.InvariantCulture);
                             this.uteSchet15.Text = listTypeCalc[cntChild];
                         }
                     }
                     break;
            }
        }
        /// <summary>
        /// Активация вкладки вида начисления
        /// </summary>
        private void SetActivePage(VO_TYPE type, int index, int cdvo)
        {
            // Keeps the record's values, since param_clear is false.
            SetActivePage(type, index, cdvo, false);
        }
        /// <summary>
        /// Отдать выбранный вид начисления
        /// </summary>
        private LicVoItem GetActivePage()
        {
            // Returns null when no type is selected. Null is also returned for an invalid date on
            // tabs 4 and 7, after a message has been shown.
            VOSRow vo = this.getActiveVo();
            if (vo == null) { return null; }

            VOSDataTable table = vo.Table as VOSDataTable;
            int cdvo = vo.IsCODENull() ? 0 : vo.CODE;
            // The charge-or-deduction type comes from the active explorer-bar group, not from the
            // selected row.
            VO_TYPE type = vo_edit.GetActiveGroup(this.uebCategory);
            LicVoItem item = new LicVoItem();
            // перепишем код если было выбрано
            if (type == VO_TYPE.CHARGE)
            {
                // Code and CodeRec are copied only when the selected code matches the preselected
                // record. Otherwise they stay 0, which gives a new entry.
                if (cdvo == charge.Cdvo)
                {
                    item.Code = charge.Code;
                    item.CodeRec = charge.CodeRec;
                }
            }
            else
            {
                if (cdvo == deducate.Cdvo)
                {
                    item.Code = deducate.Code;
                    item.CodeRec = deducate.CodeRec;
                }
            }
            item.Cdvo = cdvo;
            item.Dt_up = this.GetSelPeriod();
            item.Class_vo = vo.IsUSECLASS8Null() ? (short)0 : (short)vo.USECLASS8;
            item.Vo_const = false;
            item.Vo_type = type;
            item.Iscalcall = true;

            // получим начальную соимость из DOC.CALCPAPEREXT бухгалтерских документов
            IPayUni iu = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            if (iu != null)
            {
                CALCPAPEREXTDataTable paperExt = iu.GetDocExtByCD(Globals.CurrentFirm, item.CodeRec);
                foreach (CALCPAPEREXTRow rc in paperExt.Rows)
                {
                    item.Startsum = rc.RSUMCALC;
                }
            }

            // Only for these listed type numbers is the order text copied into Nummedcertif, and
            // an empty text is skipped.
            List<short> prefix = new List<short>()
                {(short)VO_NUM.COMPENSAT_HLP, (short) VO_NUM.RESIDENT, (short) VO_NUM.RISK_PAY, (short) VO_NUM.SOLDIER, (short)VO_NUM.MED_DOCTOR, (short) VO_NUM.SHOLO, (short) VO_NUM.SUPPLEMENT_DISABLITY, (short) VO_NUM.CHAB_HLP, (short) VO_NUM.PATHS_AGAINST};
            if (prefix.Contains(envr._Vo.GetVo(cdvo).Num))
            {
                if (!string.IsNullOrEmpty(this.uteOrderNum.Text))
                {
                    item.Nummedcertif = this.uteOrderNum.Text;
                }
            }

            // в зависимости от типа - разный код по закольцовке вкладок другое-скоректировать можно в id-кнопок
            switch (this.utcParams.SelectedTab.Index)
            {
                case 0: // по часам чтолько фактич. Дней, тарификация + компенсация
                    item.Days = Convert.ToInt16(this.nudDays1.Value);
                    item.Hours = Convert.ToDouble(this.nudHours1.Value);
                    item.Percent = Convert.ToDouble(this.nudPerc1.Value);
                    // _CalcPaper is used here without a null check. When the calc paper has
                    // overtime entries for this code, Intt gets the system payment value.
                    if (this._CalcPaper.GetVoOvertime(cdvo).Count > 0) // если переработка - то сдвиг на 4 - относится достаточно к формату начисления
                    {
                        item.Intt = getSysPayment();
                    }
                    // Rsum and IsHandSum are set only when getHandSum accepts the editor.
                    // Otherwise Rsum keeps the LicVoItem default.
                    if (this.getHandSum(this.nudSum1))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum1.Value);
                        item.IsHandSum = true;
                    }
                    break;
                case 1: // по дням
                    item.Days = Convert.ToInt16(this.nudDays2.Value);
                    if (this.getHandSum(this.nudSum2))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum2.Value);
                        item.IsHandSum = true;
                    }
                    // Only tab 1 passes the vacation period.
                    item.VacPeriod = Convert.ToInt32(this.nudPeriodVac.Value);
                    break;
                case 2: // по часам
                    item.Hours = Convert.ToDouble(this.nudHours3.Value);
                    if (this.getHandSum(this.nudSum3))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum3.Value);
                        item.IsHandSum = true;
                    }
                    break;
                case 3: // процент
                    item.Percent = Convert.ToDouble(this.nudPerc4.Value);
                    if (this.getHandSum(this.nudSum4))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum4.Value);
                        item.IsHandSum = true;
                    }
                    int month = 1;
                    // The next-period range depends on the type number. VAC_ADD covers months 1 to
                    // 12 of nudYear4. CHAB covers a quarter, so index 1 gives end month 6 and
                    // begin month 4. Every other type gets one month.
                    if (this.getActiveVo().NUM == (int)VO_NUM.VAC_ADD) // входит со следующего календарного года
                    {
                        item.Dt_begnext = new DateTime((int)this.nudYear4.Value, 1, 1);
                        item.Dt_endnext = new DateTime((int)this.nudYear4.Value, 12, 1);
                    }
                    else if (this.getActiveVo().NUM == (int)VO_NUM.CHAB)
                    {
                        month = (this.cbPer4.SelectedIndex + 1) * 3;

                        // With no period selected (index -1), month works out to 0 in both
                        // branches and the next-period dates are left unset.
                        if (month > 0)
                        {
                            DateTime getDt_end = new DateTime((int)this.nudYear4.Value, month, 1);
                            item.Dt_begnext = getDt_end.AddMonths(-2);
                            item.Dt_endnext = getDt_end;
                        }
                    }
                    else
                    {
                        month = this.cbPer4.SelectedIndex + 1;
                        if (month > 0)
                        {
                            DateTime getDt_end = new DateTime((int)this.nudYear4.Value, month, 1);
                            item.Dt_begnext = item.Dt_endnext = getDt_end;
                        }
                    }
                    break;
                case 4: // больничный
                    item.Days = Convert.ToInt16(this.nudDays5.Value);
                    item.Hours = Convert.ToDouble(this.nudHours5.Value);
                    item.Percent = Convert.ToDouble(this.nudPerc5.Value);
                    item.Account = this.uteNumber.Text;
                    // перепишем если взяли из начальки
                    if (item.CodeRec != 0)
                    {
                        item.Dt_begnext = charge.Dt_begnext;
                        item.Dt_endnext = charge.Dt_endnext;
                    }
                    // Each date is optional. A filled mask that getPeriod turns into MinValue
                    // shows message 19 or 20 and makes the whole method return null.
                    if (!this.IsEmptyPeriod(this.mtbDataBeg5))
                    {
                        item.Dt_beg = this.getPeriod(this.mtbDataBeg5);
                        if (item.Dt_beg == DateTime.MinValue)
                        {
                            this.StartMsg(19);
                            return null;
                        }
                    }
                    if (!this.IsEmptyPeriod(this.mtbDataEnd5))
                    {
                        item.Dt_end = this.getPeriod(this.mtbDataEnd5);
                        if (item.Dt_end == DateTime.MinValue)
                        {
                            this.StartMsg(20);
                            return null;
                        }
                    }
                    if (this.getHandSum(this.nudSum5))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum5.Value);
                        item.IsHandSum = true;
                    }
                    // A hand-entered average replaces the start sum read from the document
                    // extension.
                    if (this.getHandMidSum(this.nudAvg5))
                    {
                        item.Startsum = Convert.ToDouble(this.nudAvg5.Value);
                    }
                    if (this.uteLicReason.Tag != null)
                    {
                        item.Privilage = Convert.ToInt16(this.uteLicReason.Tag.ToString());
                    }
                    break;
                case 5: // отпускные
                    item.Days = Convert.ToInt16(this.nudDays6.Value);
                    item.Percent = Convert.ToDouble(this.nudPerc6.Value);
                    if (this.getHandSum(this.nudSum6))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum6.Value);
                        item.IsHandSum = true;
                    }
                    break;
                case 6: // надбавка за вечерние дежурства(нет)
                    item.Hours = Convert.ToDouble(this.nudHours7.Value);
                    item.Percent = Convert.ToDouble(this.nudPerc7.Value);
                    if (this.getHandSum(this.nudSum7))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum7.Value);
                        item.IsHandSum = true;
                    }
                    break;
                case 7: // пособие
                    item.Days = Convert.ToInt16(this.nudDays8.Value);
                    // Only charges copy the record's hours, and only when those hours are nonzero.
                    // The tab itself has no hour editor.
                    if (type == VO_TYPE.CHARGE)
                    {
                        if (charge.Hours != 0)
                        {
                            item.Hours = charge.Hours;
                        }
                    }
                    item.Intt = Convert.ToInt32(this.nudCntChild.Value);
                    if (!this.IsEmptyPeriod(this.mtbDataBeg8))
                    {
                        item.Dt_beg = this.getPeriod(this.mtbDataBeg8);
                        if (item.Dt_beg == DateTime.MinValue)
                        {
                            this.StartMsg(19);
                            return null;
                        }
                    }
                    if (!this.IsEmptyPeriod(this.mtbDataEnd8))
                    {
                        item.Dt_end = this.getPeriod(this.mtbDataEnd8);
                        if (item.Dt_end == DateTime.MinValue)
                        {
                            this.StartMsg(20);
                            return null;
                        }
                    }
                    if (this.getHandSum(this.nudSum8))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum8.Value);
                        item.IsHandSum = true;
                        // пересчет на 1 день
                        if (Convert.ToInt16(this.nudDays8.Value) != 0)
                        {
                            item.Startsum = Convert.ToDouble(this.nudSum8.Value) / Convert.ToInt16(this.nudDays8.Value);
                        }
                    }
                    if (this.getHandMidSum(this.nudAvg8))
                    {
                        item.Startsum = Convert.ToDouble(this.nudAvg8.Value);
                    }
                    break;
                case 8: // сумма
                    // This saves the value straight away for the month before _Period, as soon as
                    // the page is read, before the item is returned.
                    if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.ADD_FORM, cdvo))
                    {
                        IPayCalculate pc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
                        pc.SetIndFix(this._IdPers, this._Period.AddMonths(-1), Convert.ToDouble(this.nudSum9_INDFIX.Value));
                    }

                    // The sum counts as hand-entered only when it differs from the loaded record's
                    // sum. Rsum is set from the editor either way.
                    if (((type == VO_TYPE.CHARGE) && (Convert.ToDouble(this.nudSum9.Value) != charge.Rsum)) ||
                        ((type == VO_TYPE.DEDUCATE) && (Convert.ToDouble(this.nudSum9.Value) != deducate.Rsum)))
                    {
                        item.IsHandSum = true;
                    }
                    item.Rsum = Convert.ToDouble(this.nudSum9.Value);
                    break;
                case 9: // по дням
                    item.Days = Convert.ToInt16(this.nudDays10.Value);
                    if (this.getHandSum(this.nudSum10))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum10.Value);
                        item.IsHandSum = true;
                    }
                    break;
                case 10: // переработка
                    item.Days = Convert.ToInt16(this.nudDays11.Value);
                    item.Hours = Convert.ToDouble(this.nudHours11.Value);
                    if (this.getHandSum(this.nudSum11))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum11.Value);
                        item.IsHandSum = true;
                    }
                    break;
                case 11: // компенсация
                    item.Days = Convert.ToInt16(this.nudDays12.Value);
                    item.Hours = Convert.ToDouble(this.nudHours12.Value);
                    item.Startsum = Convert.ToDouble(this.nudSumStart12.Value);
                    item.Percent = Convert.ToDouble(this.nudPerc12.Value);
                    if (this.getHandSum(this.nudSum12))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum12.Value);
                        item.IsHandSum = true;
                    }
                    break;
                case 12: // за выслугу лет
                    item.Percent = Convert.ToDouble(this.nudPerc13.Value);
                    item.Startsum = Convert.ToDouble(this.nudSumStart13.Value);
                    if (this.utePilga.Tag != null)
                    {
                        // The Tag was set from the privilege code in SetActivePage case 12 and
                        // holds an integer.
                        item.Intt = int.Parse(this.utePilga.Tag.ToString());
                    }
                    if (this.getHandSum(this.nudSum13))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum13.Value);
                        item.IsHandSum = true;
                    }
                    break;
                case 13: // аккордные работы
                    item.Days = Convert.ToInt16(this.nudDays14.Value);
                    item.Hours = Convert.ToDouble(this.nudHours14.Value);
                    // Accord work always takes its sum from the editor and marks it as
                    // hand-entered, together with the jobs list loaded earlier.
                    item.Percent = Convert.ToDouble(this.nudKoef14.Value);
                    item.Rsum = Convert.ToDouble(this.nudSum14.Value);
                    item.IsHandSum = true;
                    item.Jobs = this._Jobs;
                    break;
                case 14: // компенсация по трудоустройству
                    item.Days = Convert.ToInt16(this.nudDays15.Value);
                    item.Hours = Convert.ToDouble(this.nudHours15.Value);
                    item.Percent = Convert.ToDouble(this.nudPerc15.Value);

                    // The Tag holds the recipient code set in SetActivePage case 14. The texts
                    // give the recipient's tax number and name.
                    if (this.utePersonCD15.Tag != null)
                    {
                        item.Filltn = long.Parse(this.utePersonCD15.Tag.ToString());
                    }
                    item.Tinrecipient = this.utePersonCD15.Text;
                    item.Namerecipient = this.utePerson15.Text;

                    // An empty account code leaves Intt unset. Any other text must parse as an
                    // integer.
                    if (!string.IsNullOrEmpty(this.uteSchetCD15.Text))
                    {
                        item.Intt = int.Parse(this.uteSchetCD15.Text);
                    }

                    if (this.getHandSum(this.nudSum15))
                    {
                        item.Rsum = Convert.ToDouble(this.nudSum15.Value);
                        item.IsHandSum = true;
                    }
                    break;
            }
            return item;
        }
        /// <summary>
        /// Загрузка списка видов начислений
        /// </summary>
        private void InitVo(long item)
        {
            // These flags record whether the chosen code was put into charge or deducate for a
            // short time, so it can be cleared afterwards.
            bool is_dbl_charge = false;
            bool is_dbl_deduce = false;

            // The groups are built first, then the item handlers are attached, then the grid is
            // bound to the types table.
            vo_edit.InitVo(this.Group, this.uebCategory, vo_edit.ZrpVosGroup, false);
            this.setGroupEvent();
            vo_edit.SetGrid(dtbindingSrc, vo_edit.ZrpVos, this.ugVo, AutoFitStyle.ResizeAllColumns, true);
            // если было выбрано то перейти на соответвующие виды и группу
            if (item != 0)
            {
                VoItem vo = envr._Vo.GetVo((int)item);
                if (vo != null)
                {
                    // The chosen code is put into place only when nothing is preselected, and it
                    // goes to charge or deducate according to the code's own type.
                    if ((charge.Cdvo == 0) && (deducate.Cdvo == 0))
                    {
                        if (vo.Vo_type == VO_TYPE.CHARGE)
                        {
                            charge.Cdvo = (int)item;
                            is_dbl_charge = true;
                        }
                        else if (vo.Vo_type == VO_TYPE.DEDUCATE)
                        {
                            deducate.Cdvo = (int)item;
                            is_dbl_deduce = true;
                        }
                    }
                }
            }
            // These three calls run while the chosen code is set in charge or deducate.
            vo_edit.SetVoName(this.dtbindingSrc, this.tbCharcode, this.tbName);
            this.SetVoParam();
            this.SetVoType();

            // Resetting to 0 stops SetActivePage and GetActivePage from treating the chosen code
            // as a loaded record.
            if (is_dbl_charge)
            {
                charge.Cdvo = 0;
            }
            if (is_dbl_deduce)
            {
                deducate.Cdvo = 0;
            }
        }
        /// <summary>
        /// Установка событий при выборе группы
        /// </summary>
        private void setGroupEvent()
        {
            // Each call attaches ulv_ItemActivated once more to the list view in every group, so
            // calling it twice makes the handler run twice.
            foreach (KeyValuePair<string, string> item in this.Group)
            {
                (this.uebCategory.Groups[item.Key].Container.Controls[0] as UltraListView).ItemActivated += new ItemActivatedEventHandler(this.ulv_ItemActivated);
            }
        }
        /// <summary>
        /// Выбор группы по умолчанию
        /// </summary>
        private void InitVoGroup()
        {
            // выбор группы
            if (this._ChItem == ChoiceItem.ONLY_CHARGE)
            {
                // ONLY_CHARGE or ONLY_DEDUCATE forces the group. Otherwise _ActiveGroup keeps the
                // value it already had.
                this._ActiveGroup = VO_TYPE.CHARGE;
            }
            else if (this._ChItem == ChoiceItem.ONLY_DEDUCATE)
            {
                this._ActiveGroup = VO_TYPE.DEDUCATE;
            }

            // Any group other than CHARGE gets the deduction caption on the group button.
            if (this._ActiveGroup == VO_TYPE.CHARGE)
            {
                this.tbManager.Toolbars["tbSpr"].Tools["tsbGroup"].SharedProps.Caption = Resources.NameCharge + "...";
            }
            else
            {
                this.tbManager.Toolbars["tbSpr"].Tools["tsbGroup"].SharedProps.Caption = Resources.NameDeducate + "...";
            }
        }
    }
}
