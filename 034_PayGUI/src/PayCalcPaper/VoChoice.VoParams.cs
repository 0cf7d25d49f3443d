/*
 * Drives the parameter tabs of the payment-kind choice form. When a payment kind is picked,
 * SetVoParam finds which tab (index 0 to 14) the kind's settings select, then shows, hides, locks
 * and prefills that tab's controls. Defaults come from SetViewVo, which takes days and hours from
 * the work board for the period chosen in the month and year controls and a percent from
 * GerRpercent, while SetViewLeavePregn, SetViewLeave, SetViewPay and SetViewPeriod each toggle one
 * group of controls. When the edited charge or deducate entry already carries the chosen kind, its
 * stored values are shown instead of defaults. Sum-change events are switched off for the whole
 * pass and switched back on at the end, so filling fields does not start recalculations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using static PayData.Calculate;
using static PayData.LicSchet;
using static PayData.Vos;
using PayGUI.PayEnv;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using ZvitClientInterface;
using MELVILIA.Config;
using MELVILIA.Common;

namespace PayGUI.PayCalcPaper
{
    public partial class VoChoice : FormZBase
    {
        /// <summary>
        /// Reacts to a new choice in the system-payment list: the _SysPayments entry for the
        /// selected index supplies the code text and the status shown for its board's graphic. An
        /// index not in the dictionary, such as -1 when nothing is selected, changes nothing.
        /// </summary>
        private void uсSPName1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_SysPayments.ContainsKey(uсSPName1.SelectedIndex))
            {
                uteSPCode1.Text = _SysPayments[uсSPName1.SelectedIndex].Charcode;
                SetStatusVo(_SysPayments[uсSPName1.SelectedIndex].Code, _CalcPaper.GetBoard(_SysPayments[uсSPName1.SelectedIndex].Code).Graphic);
                // The sum is recalculated only when it was not typed by hand, the percent is
                // non-zero and at least one of hours or days is non-zero; e.g. percent 100 with 0
                // days and 0 hours leaves the sum as it is.
                if (!getHandSum(nudSum1) && Convert.ToDouble(nudPerc1.Value) != 0)
                {
                    if (Convert.ToDouble(nudHours1.Value) != 0 || Convert.ToDouble(nudDays1.Value) != 0)
                    {
                        CalculateExplan(false);//робить повторний розрахунок суми при змені виду оплати
                    }
                }
            }
        }

        /// <summary>
        /// Встановлення періоду на закладиці, відносно списків вибору і т.д.
        /// </summary>        
        private void SetPeriodEdit(DateTime period)
        {
            // DateTime.MinValue means no date was given, so the form's current period _Period is
            // used instead.
            DateTime oDate = period == DateTime.MinValue ? _Period : period;
            // The month list is zero-based, so March (month 3) selects index 2.
            cbMonth.SelectedIndex = oDate.Month - 1;
            nudYear.Value = oDate.Year;
            // The vacation-period year follows the same year as the main year field.
            nudPeriodVac.Value = oDate.Year;
        }

        /// <summary>
        /// Resets the month and year controls to the form's current period by passing the MinValue
        /// marker.
        /// </summary>
        private void SetPeriodEdit()
        {
            SetPeriodEdit(DateTime.MinValue);
        }

        /// <summary>
        /// Returns the given date unchanged.
        /// </summary>
        private DateTime validDate(DateTime period)
        {
            return period;
        }

        /// <summary>
        /// Opens the job list editor on the current _Jobs. Only an OK result replaces _Jobs and
        /// writes its percent and sum into the coefficient and sum fields of tab 13, so a cancel
        /// leaves the list and the fields as they were.
        /// </summary>
        private void ubtExecWork14_Click(object sender, EventArgs e)
        {
            EntWrk entwrk = new EntWrk(_Jobs);
            if (entwrk.ShowDialog() == DialogResult.OK)
            {
                _Jobs = entwrk.GetJobs();
                setSum(nudKoef14, _Jobs.GetPercJobs());
                setSum(nudSum14, _Jobs.GetSumJobs());
            }           
        }

        /// <summary>
        /// Builds the calculation-period table for a document code by copying the matching columns
        /// of each extended document row. Those rows come from the IPayUni service for the current
        /// firm.
        /// </summary>
        private CALCPERIODDataTable GetCalcPeriod(long code)
        {
            string period; CALCPERIODRow row;
            CALCPERIODDataTable oCurTable = new CALCPERIODDataTable();
            // Code 0 means no document: an empty table is returned without calling the service.
            if (code == 0) return oCurTable;
            CALCPAPEREXTDataTable oTable = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni)
                .GetDocExtByCD(Client.Globals.CurrentFirm, code);
            foreach (CALCPAPEREXTRow currow in oTable.Rows)
            {
                // PERIOD is reset to the form's period for every row, so a DT_UP from an earlier
                // row does not carry over to a row whose DT_UP is empty.
                period = Env.Instance().Utils.PeriodByDate(_Period, "'");
                row = oCurTable.NewRow() as CALCPERIODRow;
                foreach (DataColumn col in oCurTable.Columns)
                {
                    // Only columns present in both tables are copied; the others keep the new
                    // row's defaults.
                    if (oTable.Columns.Contains(col.ColumnName))
                    {
                        row[col.ColumnName] = currow[col.ColumnName];
                        if (col.ColumnName == "DT_UP" && currow[col.ColumnName] != DBNull.Value)
                        {
                            // A filled DT_UP replaces the default period text with the period of
                            // that date.
                            period = Env.Instance().Utils.PeriodByDate(currow.DT_UP, "'");
                        }
                    }
                }
                row.PERIOD = period;
                row.Table.Rows.Add(row);
                // AcceptChanges after each add leaves the rows Unchanged, so the table does not
                // report them as pending insertions.
                row.Table.AcceptChanges();
            }
            return oCurTable;
        }

        /// <summary>
        /// встановлення видимості панелей для вибраного виду оплати
        /// </summary>
        private void SetVoParam()
        {
            // The selected payment kind's CODE is the key for every parameter lookup below.
            VOSRow vorow = getActiveVo();
            int cdvo = vorow.CODE;
            // nTabIndex starts at 7. If the special method does not apply and none of parameters 1
            // to 14 is set, tab 7 stays the target for the switch, while SelectedTab is left as it
            // was.
            int nTabIndex = 7, i;
            //вид розрахунку
            VO_TYPE nRadioChoice = vo_edit.GetActiveGroup(uebCategory);
            // Sum-change events stay off until the finally block, so values set here trigger no
            // recalculation. The finally turns them back on even if a step throws.
            setNudSumEvent(false);
            try
            {
                setCalcVal();
                SetStatusVo(vorow.CODE, 0);
                // Kinds with the VO_SPECCALC_1 method always use tab 14, ahead of the per-kind tab
                // flags.
                if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.VO_SPECCALC_1, cdvo))
                {
                    nTabIndex = 14;
                    utcParams.SelectedTab = utcParams.Tabs[nTabIndex];
                }
                else 
                {
                    // Parameters 1 to 14 act as tab flags, and the first one set picks tab i-1.
                    // For example, with parameters 1 and 2 off and 3 on, tab 2 opens.
                    for (i = 1; i <= 14; i++)
                    {
                        if (ParamVo.GetParamAsBool(cdvo, (short)i))
                        {
                            nTabIndex = i - 1;
                            utcParams.SelectedTab = utcParams.Tabs[nTabIndex];
                            break;
                        }
                    }
                }
                //встановлення активних полів для введення для вибраної закладки
                SetActivePage(nRadioChoice, nTabIndex, cdvo, true);
                // _Jobs is dropped on every kind change; SetViewVo then gives tab 13 a fresh empty
                // JobsItem.
                _Jobs = null;
                // Each case shows the period controls. It then reloads the stored entry when the
                // edited charge or deduction already has this kind, or else fills defaults through
                // SetViewVo, and finally focuses the tab's first input.
                switch (nTabIndex)
                {
                    case 0:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        nudDays1.Focus();
                        break;
                    case 1:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        nudDays2.Focus();
                        break;
                    case 2:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        nudHours3.Focus();
                        break;
                    case 3:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        // The period list is emptied on every pass, so quarter names and month
                        // names are never mixed.
                        cbPer4.Items.Clear();
                        // Kind NUM 63 shows only the year, never the period list.
                        if (vorow.NUM == 63)
                        {
                            ulPer4.Visible = cbPer4.Visible = ulYear4.Visible = nudYear4.Visible = false;
                            if (charge.Cdvo == cdvo)
                            {
                                // A stored end date with a year below 2000 counts as unset and
                                // hides the controls. Either way the stored year and period are
                                // locked.
                                if (charge.Dt_endnext.Year >= 2000)
                                {
                                    ulPer4.Visible = ulYear4.Visible = nudYear4.Visible = true;
                                    nudYear4.Value = charge.Dt_endnext.Year;
                                }
                                else
                                {
                                    ulPer4.Visible = cbPer4.Visible = ulYear4.Visible = nudYear4.Visible = false;
                                }
                                nudYear4.Enabled = cbPer4.Enabled = false;
                            }
                            else
                            {
                                // A new entry starts from the main year and lets the user change
                                // it.
                                ulPer4.Visible = ulYear4.Visible = nudYear4.Visible = true;
                                nudYear4.Value = nudYear.Value;
                                nudYear4.Enabled =true;
                            }
                        }
                        else if (vorow.NUM == 496)
                        {
                            // Kind NUM 496 chooses a quarter from the QR_PER_NM names.
                            ulPer4.Visible = ulYear4.Visible = nudYear4.Visible = cbPer4.Visible = true;
                            for (int i2 = 0; i2 < Period.QR_PER_NM.Length; i2++)
                            {
                                cbPer4.Items.Add(Period.QR_PER_NM[i2]);
                            }
                            if (charge.Cdvo == cdvo)
                            {
                                if (charge.Dt_endnext.Year >= 2000)
                                {
                                    // Month / 3 - 1 would give -1 for months 1 and 2, so months up
                                    // to 5 go to index 0. For later months, integer division gives
                                    // month 7 → 1, month 9 → 2 and month 12 → 3.
                                    if (charge.Dt_endnext.Month > 5)
                                    {
                                        cbPer4.SelectedIndex = charge.Dt_endnext.Month / 3 - 1;
                                    }
                                    else
                                    {
                                        cbPer4.SelectedIndex = 0;
                                    }
                                    nudYear4.Value = charge.Dt_endnext.Year;
                                }
                                else
                                {
                                    ulPer4.Visible = cbPer4.Visible = ulYear4.Visible = nudYear4.Visible = false;
                                }
                                nudYear4.Enabled = cbPer4.Enabled = false;
                            }
                            else
                            {
                                // A new entry takes its quarter the same way from the board's
                                // Dt_rp month.
                                if (_BoardOnPeriod.Dt_rp.Month > 5)
                                {
                                    cbPer4.SelectedIndex = _BoardOnPeriod.Dt_rp.Month / 3 - 1;
                                }
                                else
                                {
                                    cbPer4.SelectedIndex = 0;
                                }
                                nudYear4.Value = nudYear.Value;
                            }
                        }
                        else if (vorow.METHOD == 6 || vorow.METHOD == 26 || vorow.METHOD == 27|| vorow.METHOD == 134)
                        {
                            // For methods 6, 26, 27 and 134 the list holds month names. Month - 1
                            // maps a stored month to its zero-based entry, e.g. June gives index
                            // 5.
                            ulPer4.Visible = ulYear4.Visible = nudYear4.Visible = cbPer4.Visible = true;
                            for (int i2 = 0; i2 < Period.MON_PER_NM.Length; i2++)
                            {
                                cbPer4.Items.Add(Period.MON_PER_NM[i2]);
                            }
                            if (charge.Cdvo == cdvo)
                            {
                                if (charge.Dt_endnext.Year >= 2000)
                                {
                                    cbPer4.SelectedIndex = charge.Dt_endnext.Month - 1;
                                    nudYear4.Value = charge.Dt_endnext.Year;
                                }
                                else
                                {
                                    ulPer4.Visible = cbPer4.Visible = ulYear4.Visible = nudYear4.Visible = false;
                                }
                                nudYear4.Enabled = cbPer4.Enabled = false;
                            }
                            else
                            {
                                // A new entry copies the main month and year selection.
                                cbPer4.SelectedIndex = cbMonth.SelectedIndex;
                                nudYear4.Value = nudYear.Value;
                            }
                        }
                        else
                        {
                            // Every other kind hides both the period and the year controls.
                            ulPer4.Visible = cbPer4.Visible = ulYear4.Visible = nudYear4.Visible = false;
                        }
                        nudPerc4.Focus();
                        break;
                    case 4:
                        // Tab 4 is one of the two tabs (with tab 7) that show the grid panel,
                        // through the third argument.
                        SetViewPeriod(true, 1, true);
                        SetViewLeavePregn(cdvo);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                     
                        bool GetHourlyAvgEarn = false;
                        // Parameter 238 picks the average basis. A value of 0 defers to the type
                        // worked out from the person's own CDVO and GRAPHIC, 1 forces hourly, 2
                        // forces daily, and any other value keeps the daily default.
                        int TypeCalcAvg = ParamVo.GetParamAsInt(cdvo, 238);
                        if (TypeCalcAvg == 0)
                        {

                            LICSCHETRow row2 = _CalcPaper.GetPerson();
                            // DBNull in the person's CDVO or GRAPHIC is read as 0 before asking
                            // GetTypeCalcVo; a resulting type of 0 means hourly.
                            int cdvo2 = row2[Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row2.CDVO,
                                nGraphic2 = row2[Env.Instance().Unit.ZrpLicSchet.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row2.GRAPHIC,
                                nTypeCalc = Env.Instance().Unit.GetTypeCalcVo(envr, cdvo2, nGraphic2);
                            if (nTypeCalc == 0)
                            {
                                GetHourlyAvgEarn = true;
                            }
                            else
                            {
                                GetHourlyAvgEarn = false;
                            }
                        }
                        else
                        {
                            if (TypeCalcAvg == 1)
                            {
                                GetHourlyAvgEarn = true;
                            }
                            else
                            {
                                if (TypeCalcAvg == 2)
                                {
                                    GetHourlyAvgEarn = false;
                                }
                            }
                        }                       

                        // The average field's label states the basis in use: hourly when the flag
                        // is set, daily otherwise.
                        if (GetHourlyAvgEarn)
                        {
                            ulAvg5.Text = "Середньогодинна :";
                        }
                        else
                        {
                            ulAvg5.Text = "Середньоденна :";
                        }
                        mtbDataBeg5.Focus();
                        break;
                    case 5:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        nudDays6.Focus();
                        break;
                    case 6:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        nudHours7.Focus();
                        break;
                    case 7:
                        // Tab 7 also shows the grid panel and runs both leave-related visibility
                        // helpers before values are loaded.
                        SetViewPeriod(true, 1, true);
                        SetViewLeavePregn(cdvo);
                        SetViewLeave(cdvo);     
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        mtbDataBeg8.Focus();                        
                        break;
                    case 8:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        nudSum9.Focus();
                        break;
                    case 9:
                        // Tab 9 is the only caller using subtype 2, which SetViewPeriod handles
                        // the same way as subtype 1.
                        SetViewPeriod(true, 2, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        nudDays10.Focus();
                        break;
                    case 10:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        nudDays11.Focus();
                        break;
                    case 11:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                           }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        nudSumStart12.Focus();
                        break;
                    case 12:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        // Tab 12 sets its privilege fields after its values have been loaded.
                        SetViewPrivilage(cdvo);                        
                        nudSumStart13.Focus();
                        break;
                    case 13:
                        SetViewPeriod(true, 1, false);
                        if (charge.Cdvo == cdvo || deducate.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                       
                        nudDays14.Focus();
                        break;
                    case 14:
                        SetViewPeriod(true, 1, false);
                        // Unlike the other tabs, tab 14 reloads stored values only for a matching
                        // charge, not for a deduction.
                        if (charge.Cdvo == cdvo)
                        {
                            SetActivePage(nRadioChoice, nTabIndex, cdvo);
                        }
                        else
                        {
                            SetViewVo(cdvo, nTabIndex);
                        }
                        utePerson15.Focus();
                        break;
                }
            }
            finally
            {
                setNudSumEvent(true);
            }
        }

        /// <summary>
        /// Fills a tab's inputs with defaults for a payment kind. The percent comes from
        /// GerRpercent and days and hours come from the board of the selected period, each written
        /// only into the fields that tab has. Without a calculation paper it returns at once.
        /// </summary>
        private void SetViewVo(int cdvo, int index)
        {
            if (_CalcPaper == null) return;
            int days = 0;
            double perc = 0, hours = 0;
            LICSCHETRow licschet = null;
            // The percent is worked out first, while the selected tab is still the one GerRpercent
            // checks.
            perc = GerRpercent(cdvo, _Period);
            // SetViewLeave runs after SetViewLeavePregn. For some methods it therefore hides the
            // tab-7 average and sum controls that the first call may have shown.
            SetViewLeavePregn(cdvo);
            SetViewLeave(cdvo);
            SetViewPay(cdvo);
            // The PREGN_VACC_38 method always defaults to 100 percent, whatever GerRpercent
            // returned.
            if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.PREGN_VACC_38, cdvo))
            {
                perc = 100;
            }
            // The board is rebuilt for the period now selected before its days and hours are read,
            // so defaults follow the month and year controls.
            // Without a work schedule no board is built, and an empty one gives zero days and hours.
            _BoardOnPeriod = GetBoardOnPeriod(GetSelPeriod()) ?? new BoardItem();
            // Parameters 208 and 209 blank the board's days and hours separately. For a board of
            // 21 days and 168 hours with only 208 set, days becomes 0 and hours stays 168.
            days = (ParamVo.GetParamAsBool(cdvo, 208) ? 0 : _BoardOnPeriod.FactTime.Days);
            hours = (ParamVo.GetParamAsBool(cdvo, 209) ? 0 : _BoardOnPeriod.FactTime.Hours);
            // For the two arrear methods the person row is fetched once, and its RANK or TITLE,
            // read as 0 when DBNull, is passed to the handbook lookup.
            if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.ARREAR_PP,cdvo))
            {
                if (licschet == null)
                {
                    licschet = _CalcPaper.GetPerson();
                }
                int title = licschet[Env.Instance().Unit.ZrpLicSchet.RANKColumn.ColumnName] == DBNull.Value ? 0 : licschet.RANK;
                decimal sum = Env.Instance().Handbooks.GetSumRank(title);
            } else if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.ARREAR_PP_2,cdvo))
            {
                if (licschet == null)
                {
                    licschet = _CalcPaper.GetPerson();
                }
                int title = licschet[Env.Instance().Unit.ZrpLicSchet.TITLEColumn.ColumnName] == DBNull.Value ? 0 : licschet.TITLE;
                decimal sum = Env.Instance().Handbooks.GetSumTitle(title);
            }
            bool IsUseWorkShifts = ParamVo.GetParamAsBool(cdvo, 300);
            // Each case writes only the inputs its tab has; tabs 7 and 8 get no defaults.
            switch (index)
            {
                case 0:
                    nudDays1.Value = days;
                    nudHours1.Value = (decimal)hours;
                    nudPerc1.Value = (decimal)perc;
                    break;
                case 1:
                    nudDays2.Value = days;
                    break;
                case 2:
                    nudHours3.Value = (decimal)hours;
                    break;
                case 3:
                    nudPerc4.Value = (decimal)perc;
                    break;
                case 4:
                    nudPerc5.Value = (decimal)perc;
                    break;
                case 5:
                    nudDays6.Value = days;
                    nudPerc6.Value = (decimal)perc;
                    break;
                case 6:
                    nudHours7.Value = (decimal)hours;
                    nudPerc7.Value = (decimal)perc;
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    nudDays10.Value = days;
                    break;
                case 10:
                    nudDays11.Value = days;
                    nudHours11.Value = (decimal)hours;
                    break;
                case 11:
                    nudDays12.Value = days;
                    nudHours12.Value = (decimal)hours;
                    nudPerc12.Value = (decimal)perc;
                    break;
                case 12:
                    nudPerc13.Value = (decimal)perc;
                    break;
                case 13:
                    nudDays14.Value = days;
                    nudHours14.Value = (decimal)hours;
                    // Tab 13 starts with an empty job list that the jobs dialog can then fill.
                    _Jobs = new JobsItem();
                    break;
                case 14:
                    nudDays15.Value = days;
                    nudHours15.Value = (decimal)hours;
                    nudPerc15.Value = (decimal)perc;
                    break;
            }
        }

        /// <summary>
        /// Works out the default percent for a kind in a period. A base value comes first, then a
        /// fixed rate for two charcodes, or otherwise, with parameter 207, hire-date and seniority
        /// rules; each later rule replaces the earlier result.
        /// </summary>
        private double GerRpercent(int cdvo, DateTime period)
        {
            double percent = 0;
            // While tab 13 is selected the base stays 0; otherwise parameter 210 chooses 0 or 100.
            if (utcParams.SelectedTab.Index != 13)
            { 
                percent = (ParamVo.GetParamAsBool(cdvo, 210) ? 0 : 100);
            }
            // Charcodes "ПСТ" and "ПС9" get 66.67 and skip the seniority rules entirely.
            if (envr._Vo.GetVo(cdvo).Charcode == "ПСТ" || envr._Vo.GetVo(cdvo).Charcode == "ПС9")
            {
                percent = 66.67;
            }
            else
            {
                // Parameter 207 makes the percent depend on the person's hire date.
                if (ParamVo.GetParamAsBool(cdvo, 207))
                {
                    // The post code is parsed from the CDVO value, and int.Parse throws if that
                    // text is empty or not a number.
                    int cdPost = int.Parse(_CalcPaper.GetValue(Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName));
                    // With no hire date the user is warned and 0 is returned, before
                    // DateTime.Parse could fail on empty text.
                    if (string.IsNullOrEmpty(_CalcPaper.GetValue(Env.Instance().Unit.ZrpLicSchet.DATEADDColumn.ColumnName)))
                    {
                        MsgBox.Show("Дату прийому на робототу не введено!", MessageBoxIcon.Exclamation);
                        return 0;
                    }
                    DateTime dt = DateTime.Parse(_CalcPaper.GetValue(Env.Instance().Unit.ZrpLicSchet.DATEADDColumn.ColumnName));                    
                    // A person hired on or before the period gets the seniority-based percent.
                    if (dt <= period)
                    {
                        LICSCHETRow currow = _CalcPaper.GetPerson();
                        int nPrivchrn = currow[Env.Instance().Unit.ZrpLicSchet.PRIVCHRNColumn.ColumnName] != DBNull.Value ? currow.PRIVCHRN : 0;
                        #region медики пптпп
                        // For medical kinds, a person with a positive PRIVCHRN gets 100; DBNull
                        // counts as 0.
                        if (Env.Instance().Handbooks.IsMedVo(cdvo) && nPrivchrn > 0)
                        {
                            percent = 100;
                        }
                        else
                        {
                            #endregion
                            // The seniority table is loaded through IPayEnvr for the current firm,
                            // person and post only when tabSeniority is still null. It is kept in
                            // that field and reused by later calls.
                            if (tabSeniority == null)
                            {
                                IPayEnvr _PayEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                                tabSeniority = _PayEnvr.GetUnits(Client.Globals.CurrentFirm, _IdPers, cdPost, UNITITEM.ZRP_SENIORITY) as LICSENIORITYDataTable;
                            }
                            percent = Env.Instance().Handbooks.GetPrcSeniority(_IdPers, 1, period, tabSeniority);
                            #region медики пптпп
                        }
                        #endregion
                    }
                    else
                    {
                        // A person hired after the period gets a flat rate: 50 for periods from a
                        // fixed cut-off date on, 60 before it.
                        percent = (period >= new DateTime(2015, 1, 1)) ? 50 : 60;
                    }
                }
            }
            return percent;
        }

        /// <summary>
        /// встановлення усіх параметрів для виду оплати, які пов'язанні з відпустками і декретними
        /// </summary>
        private void SetViewLeavePregn(int cdvo)
        {
            //видимість вибору перерозрахунку
            bool IsVisibleRecalculate = true;
            // IsReadOnly stays false on every path here, so the ReadOnly assignments below leave
            // those fields editable.
            bool IsReadOnly = false;
            // LEAVEDAY_11 and LEAVE_HALF_36 hide the recalculation inputs (percent, average,
            // number, sum) on tabs 4 and 7.
            if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.LEAVEDAY_11, cdvo) || Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.LEAVE_HALF_36, cdvo))
            {
                IsVisibleRecalculate = false;
            }
            //закладка відпустки
            if (utcParams.SelectedTab.Index == 4)
            {
                nudPerc5.Visible = IsVisibleRecalculate;
                nudAvg5.Visible = IsVisibleRecalculate;
                uteNumber.Visible = IsVisibleRecalculate;
                nudSum5.Visible = IsVisibleRecalculate;
                ulPerc5.Visible = IsVisibleRecalculate;
                ulAvg5.Visible = IsVisibleRecalculate;
                ulNumber.Visible = IsVisibleRecalculate;
                ulSum5.Visible = IsVisibleRecalculate;
            }
            //декретні
            try
            {
                // Looking up the method number may throw. The catch then only logs a request to
                // set the kind's calculation method, and the reason and number fields keep their
                // earlier visibility.
                if (envr._Methods.GetNumByCode(envr._Vo.GetVo(cdvo).Method) == 83)
                {
                    nudPerc5.Visible = IsVisibleRecalculate;
                    nudAvg5.Visible = IsVisibleRecalculate;
                    uteNumber.Visible = IsVisibleRecalculate;
                    nudSum5.Visible = IsVisibleRecalculate;
                    ulPerc5.Visible = IsVisibleRecalculate;
                    nudPerc5.Visible = IsVisibleRecalculate;
                    ulAvg5.Visible = IsVisibleRecalculate;
                    ulNumber.Visible = IsVisibleRecalculate;
                    ulSum5.Visible = IsVisibleRecalculate;
                    // Method number 83 hides the reason and number fields. This runs after the
                    // tab-4 block, so it overrides the number visibility set there.
                    ulLicReason.Visible = false; uteLicReason.Visible = false; uteNumber.Visible = false; ulNumber.Visible = false;
                }
                else
                {
                    // Any other method shows reason and number again, also overriding the tab-4
                    // block.
                    ulLicReason.Visible = true; uteLicReason.Visible = true; uteNumber.Visible = true; ulNumber.Visible = true;
                }
            }
            catch
            {
                if (cdvo > 0 && envr._Vo.GetVo(cdvo) != null)
                {
                    Logger.LogInfo("SetViewLeavePregn", "Увага! Необхідно вказати метод розрахунку у розділі Налашування - Види оплат - Початкові параметри для виду оплати \"" + envr._Vo.GetVo(cdvo).Name + "\".");
                }
            }
            string charge = envr._Vo.GetVo(cdvo).Charcode;
            // The tab-11 percent input is shown only for calculation method 32.
            if (envr._Vo.GetVo(cdvo).Method != 32)
            {
                ulPerc12.Visible = false; nudPerc12.Visible = false;
            }
            else
            {
                ulPerc12.Visible = true; nudPerc12.Visible = true;
            }
            // The tab-7 warning shows only for charcodes "ВНП" and "ВПП".
            if (charge == "ВНП" || charge == "ВПП")
            {
                ultab8warning.Visible = true;
            }
            else
            {
                ultab8warning.Visible = false;
            }
            if (utcParams.SelectedTab.Index == 7)
            {
                ulAvg8.Visible = IsVisibleRecalculate;
                ulSum8.Visible = IsVisibleRecalculate;
                nudAvg8.Visible = IsVisibleRecalculate;
                nudSum8.Visible = IsVisibleRecalculate;
                pAvg.Visible = IsVisibleRecalculate;
                pSum8.Visible = IsVisibleRecalculate;
            }
            // Both branches leave IsReadOnly false, matching its starting value.
            if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.LEAVE_DOUBLE_42, cdvo) || Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.PREGN_VACC_38,cdvo))
            {
                IsReadOnly = false;
            }
            //встановлюємо Readonly в залежності від контролю календарні дні
            //закладка декретні
            if (utcParams.SelectedTab.Index == 4)
            {
                nudPerc5.ReadOnly = IsReadOnly;
                // For PREGN_VACC_38 the tab-4 average is always left editable.
                if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.PREGN_VACC_38,cdvo))
                {
                    nudAvg5.ReadOnly = false;
                }
                else
                {
                    nudAvg5.ReadOnly = IsReadOnly;
                }
            }
            if (utcParams.SelectedTab.Index == 7)
            {
                nudAvg8.ReadOnly = IsReadOnly;
            }
            //видимість номеру наказу
            List<Int16> lstCdvo = new List<Int16>() { 10, 41, 42, 43, 52, 399, 487, 488, 497 };
            // The order-number panel shows when the kind's Num is in the list above; e.g. Num 42
            // shows it and Num 11 hides it.
            pOrderNum.Visible = lstCdvo.Contains(envr._Vo.GetVo(cdvo).Num) ? true : false;
        }

        /// <summary>
        /// встановлення усіх параметрів для виду оплати, які пов'язанні з дітьми
        /// </summary>
        private void SetViewLeave(int cdvo)
        {
            // LEAVE_DOUBLE_42 shows the child-count fields. LEAVEDAY_52 and LEAVE_HALF_36 hide
            // them together with the tab-7 average and sum fields, and every other kind just hides
            // the child count.
            if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.LEAVE_DOUBLE_42,cdvo))
            {
                //закладка лікарняний лист пптпп
                ulCntChild.Visible = true;
                nudCntChild.Visible = true;
                pCntChild.Visible = true;
            }
            else if (Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.LEAVEDAY_52,cdvo) || Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.LEAVE_HALF_36,cdvo))
            {
                // These assignments override what SetViewLeavePregn showed when that method ran
                // first.
                ulAvg8.Visible = false;
                ulSum8.Visible = false;
                ulCntChild.Visible = false;
                pAvg.Visible = false;
                pCntChild.Visible = false;
                pSum8.Visible = false;
                nudAvg8.Visible = false;
                nudSum8.Visible = false;
                nudCntChild.Visible = false;
            }
            else
            {
                ulCntChild.Visible = false;
                nudCntChild.Visible = false;
                pCntChild.Visible = false;
            }
        }

        /// <summary>
        /// встановлення усіх параметрів для виду оплати, які пов'язанні з оплатафами та документами
        /// </summary>
        private void SetViewPay(int cdvo)
        {
            // The tab-3 document fields appear only for the NOCALC_29 method and are hidden for
            // every other kind.
            bool visible = Env.Instance().Handbooks.IsVoCalcMethod(VO_NUM.NOCALC_29, cdvo);

            ulDoc4.Visible = visible;
            uteDoc4.Visible = visible;
            uteDocName4.Visible = visible;            
        }

        /// <summary>
        /// Встановлення видимості полів періоду, редагування
        /// </summary>
        private void SetViewPeriod(bool bVisible, int iSubType, bool bCPVisible)
        {
            // With bVisible set, subtypes 1 and 2 both show month and year and set the grid panel
            // from bCPVisible, while any other subtype changes nothing. With bVisible clear, month
            // and year are hidden and the grid still follows bCPVisible.
            if (bVisible)
            {
                switch (iSubType)
                {
                    case 1:
                        ulMonth.Visible = true;
                        ulYear.Visible = true;
                        cbMonth.Visible = true;
                        nudYear.Visible = true;
                        pGrid.Visible = bCPVisible;
                        break;
                    case 2:
                        ulMonth.Visible = true;
                        ulYear.Visible = true;
                        cbMonth.Visible = true;
                        nudYear.Visible = true;
                        pGrid.Visible = bCPVisible;
                        break;
                }
            }
            else
            {
                ulMonth.Visible = false;
                ulYear.Visible = false;
                cbMonth.Visible = false;
                nudYear.Visible = false;
                pGrid.Visible = bCPVisible;
            }
        }
    }
}
