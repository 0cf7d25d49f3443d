/*
 * Handles the input events of the VoChoice form: handbook lookups for the privilege and
 * licence-reason fields, attaching a document on one tab, keyboard and toolbar commands, and
 * keeping the start date, end date and day count of the date tabs (selected tab index 4 and 7) in
 * step with each other. Date and numeric edits are normalised first and then usually end in
 * CalculateExplan(false), while F3 and the toolbar button call CalculateExplan(true). setNudEvent
 * and setNudSumEvent attach the shared handlers to the panels' editors, so nud_Validated,
 * nud_Enter, nudSum_ValueChanged and the "del" buttons only take effect after those calls. The
 * date handlers share one rule: the day count is the inclusive length of the range, minus holidays
 * when parameter 103 applies through the local GetParamAsBool. A month change lowers day and hour
 * fields to the board item's fact time.
 */
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using PayData;
using static PayData.Vos;
using PayGUI.PayCalcPaper;
using PayGUI.PayEnv;
using PayGUI.PayTools.HandBook;
using PayGUI.Properties;
using PayInterface.Envr;
using PayPublishedObjects.Envr;
using ScintillaNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;

namespace PayGUI.PayCalcPaper
{
    public partial class VoChoice : FormZBase
    {
        /// <summary>
        /// Opens handbook 430 to pick a privilege, asking for the listed extra columns and
        /// filtering DT_BEG with MORE_EQUAL against a fixed date. The chosen CODE is stored in
        /// utePilga.Tag; -1 shows Resources.SocPrivilage, 0 clears the text, and any other code
        /// shows the record's NAME.
        /// </summary>
        private void utePilga_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // The lookup starts with key 0, not with the code already held in utePilga.Tag.
            long lCode = 0;

            var dicRec = new List<string>() { "RKOEF", "TAXDECR", "DT_BEG", "ISCANCELSOCPRIV", "ISCANCELSOCPRIVNAME" };
            var Filt = new Dictionary<string, Dictionary<string, FLT_LIT>>();
            // The filter value is quoted date text paired with MORE_EQUAL, and the next line
            // attaches it to the DT_BEG column.
            var FltForSoc = new Dictionary<string, FLT_LIT>() { { "'01.01.2004'", FLT_LIT.MORE_EQUAL } };
            Filt.Add("DT_BEG", FltForSoc);
            var dic = HandBookEdit.GetRecord(430, lCode, dicRec, Filt);
            // A result with one entry or fewer counts as no choice and leaves the text and Tag
            // unchanged.
            if (dic.Count > 1)
            {
                object val;
                // Without a CODE entry the method returns before touching Tag or Text.
                if (!dic.TryGetValue("CODE", out val))
                {
                    return;
                }
                // The code is converted through Int32 before it is widened into the long variable.
                lCode = Convert.ToInt32(val);

                utePilga.Tag = lCode;
                if (lCode == -1)
                {
                    utePilga.Text = Resources.SocPrivilage;
                    return;
                }
                if (lCode == 0)
                {
                    utePilga.Text = string.Empty;
                    return;
                }
                utePilga.Text = dic["NAME"].ToString();
            }
        }

        /// <summary>
        /// Picks a licence reason from handbook 486. Unlike the privilege lookup, it starts from
        /// the key held in uteLicReason.Tag and reads the chosen key from NUM, not CODE. Keys -1
        /// and 0 both leave the text empty, and other keys show NAME.
        /// </summary>
        private void uteLicReason_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            long PosKey = 0;
            // A null Tag means nothing has been chosen yet, so the lookup starts at key 0.
            if (uteLicReason.Tag != null)
            {
                PosKey = Convert.ToInt64(uteLicReason.Tag);
            }

            var dic = HandBookEdit.GetRecord(486, PosKey);
            if (dic.Count > 1)
            {
                object val;
                if (!dic.TryGetValue("NUM", out val))
                {
                    return;
                }
                PosKey = Convert.ToInt64(val);

                uteLicReason.Tag = PosKey;
                if (PosKey == -1)
                {
                    uteLicReason.Text = "";
                    return;
                }
                if (PosKey == 0)
                {
                    uteLicReason.Text = string.Empty;
                    return;
                }
                uteLicReason.Text = dic["NAME"].ToString();
            }
        }

        /// <summary>
        /// "show" opens a DocChoice dialog for the person, using the current period as both bounds.
        /// An accepted document replaces the percent-based amount with the document's fixed sum.
        /// "del" reverses that and puts back the saved percent.
        /// </summary>
        private void uteDocName4_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "show":
                    var ch = new DocChoice(TDocType.DOC, this._IdPers, this._Period, this._Period);
                    // Cancelling, or a zero _RSum or _CodeRec, leaves every field as it was.
                    if (ch.ShowDialog() == DialogResult.OK && ch._RSum != 0 && ch._CodeRec != 0)
                    {
                        // The person's percent is saved in nudPerc4.Tag, and the percent editor is
                        // zeroed and disabled. The document's sum in nudSum4 is then the only
                        // amount in use until "del" restores the percent.
                        var PersPerc = Convert.ToDouble(nudPerc4.Value);
                        nudPerc4.Value = 0;
                        nudPerc4.Tag = PersPerc;
                        nudPerc4.Enabled = false;
                        nudSum4.Value = ch._RSum;
                        uteDoc4.Tag = ch._CodeRec;
                        uteDoc4.Text = ch._Charcode;
                        uteDocName4.Text = ch._Name;
                    }
                    
                    break;
                case "del":
                    // Both editors are zeroed first, and then the percent saved in Tag is put back
                    // if there is one. For example, a percent of 50 saved before choosing the
                    // document returns as 50.
                    nudPerc4.Value = 0;
                    nudSum4.Value = 0;
                    if(nudPerc4.Tag != null)
                        nudPerc4.Value = Convert.ToDouble(nudPerc4.Tag);
                    nudPerc4.Enabled = true;
                    uteDoc4.Text = string.Empty;
                    uteDocName4.Text = string.Empty;
                    // Only the document tags are reset here; nudPerc4.Tag keeps the saved percent.
                    uteDoc4.Tag = null;
                    uteDocName4.Tag = null;
                    break;
            }
        }

        /// <summary>
        /// Escape cancels and closes the form, F3 recalculates with true as the toolbar button
        /// does, and F4 opens the wizard. Each event has a single KeyCode, so at most one of these
        /// branches runs.
        /// </summary>
        private void VoChoice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            if (e.KeyCode == Keys.F3)
            {
                this.CalculateExplan(true);
            }
            if (e.KeyCode == Keys.F4)
            {
                Wizard();
            }
        }

        /// <summary>
        /// Dispatches toolbar tools by key; keys not listed do nothing.
        /// </summary>
        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btnCalcExplan":
                    this.CalculateExplan(true);
                    break;

                case "btnWizard":
                    Wizard();
                    break;

                case "tsbGroup":
                    // The group is changed before SetVoType runs, so the type is set from the new
                    // group.
                    ChangeVoGroup();
                    this.SetVoType();
                    break;

                case "tsbtnAdd":
                    AddVo();
                    break;

                case "tsbtnEdit":
                    EditVo();
                    break;

                case "tsbtnDelete":
                    DelVo();
                    break;

                case "tsbtnCopy":
                    CopyVo();
                    break;

                case "bntFind":
                    FindVo();
                    break;
            }
        }

        /// <summary>
        /// Any group the user collapses is expanded again at once, so the category groups always
        /// stay open.
        /// </summary>
        private void uebCategory_GroupCollapsed(object sender, GroupEventArgs e)
        {
            e.Group.Expanded = true;
        }

        /// <summary>
        /// Wraps ParamVo.GetParamAsBool with a date rule. For types whose Num is 59, 8, 9 or 39,
        /// and a start date on or after a fixed cutoff, parameters 103 and 109 read as true
        /// whatever is stored. For example, Num 8 after the cutoff with cdparam 103 gives true,
        /// while cdparam 101 in the same case gives the stored value.
        /// </summary>
        bool GetParamAsBool(int cdvo, short cdparam, DateTime dtBeg)
        {
            if (ParamVo.TabVos[cdvo].Num == 59 || // оплата за дні перебування підлітків у резерві
                ParamVo.TabVos[cdvo].Num == 8 || // оплата за невідпрацьовані дні в наслідок катастрофи на Чорнобильській АЕС
                ParamVo.TabVos[cdvo].Num == 9 || // доплата або надбавка за працю в умовах радіаційної небезпеки
                ParamVo.TabVos[cdvo].Num == 39 // доплата учасникам ліквідації аварії ядерної установки
               )
            {
                // The cutoff text is parsed on every call with DateTime.Parse, which uses the
                // current culture's date format.
                if (dtBeg >= DateTime.Parse("04.07.2015"))
                {
                    if (cdparam == 103)
                        return true;
                    if (cdparam == 109)
                        return true;
                }
            }
            // Every case the rule above does not cover falls through to the stored parameter.
            return ParamVo.GetParamAsBool(cdvo, cdparam);
        }

        /// <summary>
        /// Runs after a start date on tab 4 or 7 passes validation. It corrects the start through
        /// validDate, then fixes the end date or the day count so the two agree. On tab 4 it also
        /// refreshes the percent for the start date, and it ends by recalculating with false.
        /// </summary>
        private void mtbDataBeg_Validated(object sender, EventArgs e)
        {

            int iDays = 0;
            // Only _e starts at MinValue; _b is always assigned from validDate before it is read.
            DateTime _b, _e = DateTime.MinValue;

            UltraMaskedEdit umed = sender as UltraMaskedEdit;
            if (umed == null)
            {
                return;
            }
            if (IsEmptyPeriod(umed))
            {
                return;
            }

            UltraMaskedEdit umedEnd;
            UltraNumericEditor und;
            // Tab 4 uses the fifth set of controls and tab 7 the eighth. Any other tab has no
            // linked end date and is left alone.
            if (utcParams.SelectedTab.Index == 4)
            {
                umedEnd = mtbDataEnd5;
                und = nudDays5;
            }
            else if (utcParams.SelectedTab.Index == 7)
            {
                umedEnd = mtbDataEnd8;
                und = nudDays8;
            }
            else
            {
                return;
            }

            iDays = Convert.ToInt32(und.Value);
            DateTime dttemp = getPeriod(umed);
            _b = validDate(dttemp);
            // The field text is rewritten only when validDate changed the date and did not return
            // MinValue.
            if (_b != dttemp && _b != DateTime.MinValue)
                umed.Text = _b.ToShortDateString();

            // An empty end field leaves _e at MinValue, which selects the first branch below.
            if (!IsEmptyPeriod(umedEnd))
                _e = getPeriod(umedEnd);

            // The end date goes through the same correction, and here the corrected value also
            // replaces _e.
            dttemp = validDate(_e);
            if (_e != dttemp && dttemp != DateTime.MinValue)
                umedEnd.Text = (_e = dttemp).ToShortDateString();

            // With no end date, the end is set to start plus days minus one. For example, a start
            // on the 10th with 5 days gives an end on the 14th; a count of 0 is reset to 1 and the
            // end equals the start.
            if (_e == DateTime.MinValue)
            {
                if (iDays <= 0)
                {
                    iDays = 1;
                    und.Value = iDays;
                    // Building a new DateTime from year, month and day drops any time part of _b.
                    _e = new DateTime(_b.Year, _b.Month, _b.Day);
                }
                else
                {
                    _e = _b.AddDays(iDays - 1);
                }

                umedEnd.Text = _e.ToShortDateString();
            }
            else if (_e < _b)
            {
                // An end before the start is handled like a missing end: the start stays, the day
                // count is kept (at least 1), and the end is moved.
                if (iDays <= 0)
                {
                    iDays = 1;
                    und.Value = iDays;
                    _e = new DateTime(_b.Year, _b.Month, _b.Day);
                }
                else
                {
                    _e = _b.AddDays(iDays - 1);
                }

                umedEnd.Text = _e.ToShortDateString();
            }
            else
            {
                // With a valid range the day count follows the dates instead. Without an active
                // type the method returns here and skips the percent refresh and CalculateExplan.
                VOSRow vRow = getActiveVo();
                if (vRow == null)
                {
                    return;
                }

                VOSDataTable dtVo = vRow.Table as VOSDataTable;
                // A DBNull CODE is read as 0, and that 0 is what the parameter lookups receive.
                int val = vRow[dtVo.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : vRow.CODE;
                int iDelHol = 0;
                // When parameter 103 applies, the holidays in the range are counted and taken off
                // the day count. Otherwise only the branch without parameter 101 rewrites the day
                // count, and there the holiday count is still zero.
                if (GetParamAsBool(val, 103, _b))
                {
                    DataTable dt = GetHoliday();

                    // The loop includes both ends of the range and checks each day against the
                    // table from GetHoliday.
                    for (DateTime dt1 = _b; dt1 <= _e; dt1 = dt1.AddDays(1))
                    {
                        if (IsHolidayDate(dt1, dt))
                            iDelHol++;
                    }
                    // For example, the 1st to the 10th with 2 holidays gives 10 - 2 = 8 days.
                    iDays = (_e - _b).Days + 1 - iDelHol;
                    und.Value = iDays;
                }
                else if (!ParamVo.GetParamAsBool(val, 101))
                {
                    iDays = (_e - _b).Days + 1 - iDelHol;
                    und.Value = iDays;             
                }
            }

            // The active type is read again here because this point is also reached from the two
            // adjustment branches above.
            VOSRow _vRow = getActiveVo();
            if (_vRow == null)
                return;
            VOSDataTable _dtVo = _vRow.Table as VOSDataTable;
            // Unlike the earlier read, this one checks _dtVo for null before reading the column; a
            // DBNull CODE still gives 0.
            int _val = _dtVo != null && _vRow[_dtVo.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : _vRow.CODE;
            // The percent for the start date is shown only on tab 4; on tab 7 it is computed but
            // not displayed.
            double dblPers = GerRpercent(_val, _b);
            if (utcParams.SelectedTab.Index == 4)
                nudPerc5.Value = (decimal)dblPers;

            // false is passed here, unlike the true used by F3 and the toolbar button.
            CalculateExplan(false);

        }
        /// <summary>
        /// Mirrors the start-date handler with the end date as the anchor. A missing start, or a
        /// start after the end, is set to end minus (days - 1), and a valid range recomputes the
        /// day count. No percent refresh follows, and the method ends with CalculateExplan(false).
        /// </summary>
        private void mtbDataEnd_Validated(object sender, EventArgs e)
        {
            int iDays = 0;
            DateTime _e, _b = DateTime.MinValue;

            UltraMaskedEdit umed = sender as UltraMaskedEdit;
            if (umed == null)
            {
                return;
            }
            if (IsEmptyPeriod(umed))
            {
                return;
            }

            UltraMaskedEdit umedBeg;
            UltraNumericEditor und;
            // Only tabs 4 and 7 have a linked start field; other tabs return without changes.
            if (utcParams.SelectedTab.Index == 4)
            {
                umedBeg = mtbDataBeg5;
                und = nudDays5;
            }
            else if (utcParams.SelectedTab.Index == 7)
            {
                umedBeg = mtbDataBeg8;
                und = nudDays8;
            }
            else
            {
                return;
            }

            iDays = Convert.ToInt32(und.Value);
            DateTime dttemp = getPeriod(umed);
            _e = validDate(dttemp);
            if (_e != dttemp && _e != DateTime.MinValue)
                umed.Text = _e.ToShortDateString();

            // An empty start field leaves _b at MinValue and selects the first branch below.
            if (!IsEmptyPeriod(umedBeg))
                _b = getPeriod(umedBeg);

            dttemp = validDate(_b);
            if (_b != dttemp && dttemp != DateTime.MinValue)
                umedBeg.Text = (_b = dttemp).ToShortDateString();
            
            if (_b == DateTime.MinValue)
            {
                if (iDays <= 0)
                {
                    iDays = 1;
                    und.Value = iDays;
                    _b = new DateTime(_e.Year, _e.Month, _e.Day);
                }
                else
                {
                    // For example, an end on the 20th with 5 days gives a start on the 16th.
                    _b = _e.AddDays((iDays - 1) * -1);
                }

                umedBeg.Text = _b.ToShortDateString();
            }
            else if (_b > _e)
            {
                // und has not changed since the earlier read, so this gives the same count.
                iDays = Convert.ToInt32(und.Value);
                // As in the missing-start branch above, a count of zero or less is reset to 1.
                if (iDays <= 0)
                {
                    iDays = 1;
                    und.Value = iDays;
                    _b = new DateTime(_e.Year, _e.Month, _e.Day);
                }
                else
                {
                    _b = _e.AddDays((iDays - 1) * -1);
                }

                umedBeg.Text = _b.ToShortDateString();
            }
            else
            {
                // Without an active type the method returns before CalculateExplan.
                VOSRow vRow = getActiveVo();
                if (vRow == null)
                {
                    return;
                }

                VOSDataTable dtVo = vRow.Table as VOSDataTable;
                int val = vRow[dtVo.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : vRow.CODE;
                int iDelHol = 0;
                // Parameter 103 is checked by the start date, with holidays subtracted as in the
                // start handler. When parameter 101 is set, the entered day count is kept as it
                // is.
                if (GetParamAsBool(val, 103, _b))
                {
                    DataTable dt = GetHoliday();

                    for (DateTime dt1 = _b; dt1 <= _e; dt1 = dt1.AddDays(1))
                    {
                        if (IsHolidayDate(dt1, dt))
                            iDelHol++;
                    }
                    iDays = (_e - _b).Days + 1 - iDelHol;
                    und.Value = iDays;
                }
                else
                {
                    if (!ParamVo.GetParamAsBool(val, 101))
                    {
                        // iDelHol is still zero on this path, so the count is the plain inclusive
                        // length of the range.
                        iDays = (_e - _b).Days + 1 - iDelHol;
                        und.Value = iDays;
                    }
                }

            }

            CalculateExplan(false);

        }

        /// <summary>
        /// Validation is cancelled, which keeps focus in the editor, when the sender is not a
        /// masked edit or getPeriod returns MinValue. So on editors where this handler is attached,
        /// their Validated handler only sees a readable date.
        /// </summary>
        private void Date_Validating(object sender, CancelEventArgs e)
        {
            UltraMaskedEdit umed = sender as UltraMaskedEdit;
            if (umed == null)
            {
                e.Cancel = true;
                return;
            }
            if (getPeriod(umed) == DateTime.MinValue)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Shared Validated handler for numeric editors, chosen by the selected tab. On tabs 0, 5,
        /// 6, 11 and 14 it recalculates only when getHandSum returns false for that tab's sum
        /// editor and the inputs that tab needs are nonzero. On tabs 4 and 7 it first brings the
        /// dates in line with the day count.
        /// </summary>
        private void nud_Validated(object sender, EventArgs e)
        {
            int iDays = 0;
            bool bCalcExpl = false;
            DateTime _b = DateTime.MinValue, _e = DateTime.MinValue;
            UltraMaskedEdit miEdDatEnd = null;
            UltraMaskedEdit miEdDatBeg = null;

            UltraNumericEditor und = sender as UltraNumericEditor;
            if (und == null)
            {
                return;
            }

            switch (utcParams.SelectedTab.Index)
            {
                case 0:
                    // Tab 0 needs a nonzero percent and either nonzero hours or nonzero days.
                    if (!getHandSum(nudSum1))
                    {
                        if (Convert.ToDouble(nudPerc1.Value) != 0 && (Convert.ToDouble(nudHours1.Value) != 0 || Convert.ToDouble(nudDays1.Value) != 0))
                            bCalcExpl = true;
                    }
                    break;

                case 4:
                case 7:
                    if (utcParams.SelectedTab.Index == 4)
                    {
                        miEdDatBeg = mtbDataBeg5;
                        miEdDatEnd = mtbDataEnd5;
                    }
                    else
                    {
                        miEdDatBeg = mtbDataBeg8;
                        miEdDatEnd = mtbDataEnd8;
                    }

                    VOSRow vRow = getActiveVo();
                    bool bWorkedHB = false;
                    bool bWorkedDays = false;
                    // Parameters 103 and 109 are read straight from ParamVo here, without the date
                    // rule of the local GetParamAsBool.
                    bWorkedHB = ParamVo.GetParamAsBool(vRow.CODE, 103);
                    bWorkedDays = ParamVo.GetParamAsBool(vRow.CODE, 109);

                    // With both dates empty nothing is changed and nothing is recalculated.
                    if (IsEmptyPeriod(miEdDatBeg) && IsEmptyPeriod(miEdDatEnd))
                    {
                        return;
                    }
                    iDays = Convert.ToInt32(und.Value);
                    if (!IsEmptyPeriod(miEdDatBeg))
                        _b = getPeriod(miEdDatBeg);
                    if (!IsEmptyPeriod(miEdDatEnd))
                        _e = getPeriod(miEdDatEnd);

                    if (_b != DateTime.MinValue && _e != DateTime.MinValue)
                    {
                        // With both dates set and parameter 103 or 109 active, the end is rebuilt
                        // from the start so that the count matches the day kind passed to
                        // GetCountDaysPeriod. Without either parameter the dates stay as they are
                        // and only a recalculation is requested.
                        if (bWorkedHB || bWorkedDays)
                        {
                            _e = _b.AddDays(iDays - 1);

                            // The day kind is 2 when only 103 applies and 0 whenever 109 applies,
                            // because 109 is checked last. The value is then cast to CALC_DAYS.
                            int NKG = 2;
                            if (bWorkedHB)
                                NKG = 2;
                            if (bWorkedDays)
                                NKG = 0;

                            double Hours = 0;
                            int Days = 0;

                            EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(ZvitClientInterface.Client.Globals.CurrentFirm, _BoardOnPeriod.Graphic, _b, _e, (CALC_DAYS)NKG, false, out Days, out Hours);
                            // Up to ten passes: each moves the end by the difference between the
                            // wanted and the counted days, then counts again, stopping early when
                            // they match. For example, 5 wanted and 3 counted moves the end 2 days
                            // later before the next count. If they never match, the end from the
                            // tenth pass is kept.
                            for (int i = 10; i != 0 && Days != iDays; --i)
                            {
                                if (Days < iDays)
                                    _e = _e.AddDays(iDays - Days);
                                else if (Days > iDays)
                                    _e = _e.AddDays(iDays - Days);
                                EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(ZvitClientInterface.Client.Globals.CurrentFirm, _BoardOnPeriod.Graphic, _b, _e, (CALC_DAYS)NKG, false, out Days, out Hours);
                            }
                            // The adjusted end is written back, and the day count field keeps its
                            // value.
                            miEdDatEnd.Text = _e.ToShortDateString();
                        }

                        bCalcExpl = true;
                    }
                    else
                    {
                        // When only one date is set, a missing start is derived backwards from the
                        // end and a missing end forwards from the start, with the count raised to
                        // at least 1.
                        if (_b == DateTime.MinValue)
                        {
                            if (iDays <= 0)
                            {
                                iDays = 1;
                                und.Value = iDays;
                                _b = new DateTime(_e.Year, _e.Month, _e.Day);
                            }
                            else
                            {
                                _b = _e.AddDays((iDays - 1) * -1);
                            }

                            miEdDatBeg.Text = _b.ToShortDateString();
                        }
                        else
                        {
                            if (iDays <= 0)
                            {
                                iDays = 1;
                                und.Value = iDays;
                                _e = new DateTime(_b.Year, _b.Month, _b.Day);
                            }
                            else
                            {
                                _e = _b.AddDays(iDays - 1);
                            }

                            miEdDatEnd.Text = _e.ToShortDateString();
                        }

                        bCalcExpl = true;
                    }

                    break;

                case 5:  // based dyry
                    // Tab 5 needs a nonzero percent and nonzero days.
                    if (!getHandSum(nudSum6))
                    {
                        if (Convert.ToDouble(nudPerc6.Value) != 0 && Convert.ToDouble(nudDays6.Value) != 0)
                            bCalcExpl = true;
                    }
                    break;

                case 6:  // based wage
                    // Tab 6 needs a nonzero percent and nonzero hours.
                    if (!getHandSum(nudSum7))
                    {
                        if (Convert.ToDouble(nudPerc7.Value) != 0 && Convert.ToDouble(nudHours7.Value) != 0)
                            bCalcExpl = true;
                    }
                    break;

                case 11:  // БОЛЬНИЧНЫЙ ХВОРОБА
                    // Tab 11 needs a nonzero start sum and either nonzero hours or nonzero days.
                    if (!getHandSum(nudSum12))
                    {
                        if (Convert.ToDouble(nudSumStart12.Value) != 0 && (Convert.ToDouble(nudHours12.Value) != 0 || Convert.ToDouble(nudDays12.Value) != 0))
                        {
                            bCalcExpl = true;
                        }
                    }
                    break;

                case 14:  // SOCINS 
                    // Tab 14 needs both code texts filled and not both hours and days zero.
                    if (!getHandSum(nudSum15))
                    {
                        if (!string.IsNullOrEmpty(uteSchetCD15.Text) && !string.IsNullOrEmpty(utePersonCD15.Text) && !(Convert.ToDouble(nudHours15.Value) == 0 && Convert.ToDouble(nudDays15.Value) == 0))
                            bCalcExpl = true;
                    }
                    break;
            }

            // However many conditions held, at most one recalculation runs per validation.
            if (bCalcExpl)
            {
                CalculateExplan(false);
            }
        }

        /// <summary>
        /// The "del" button restores the value kept in the editor's Tag through setSum, or sets the
        /// value to 0 when Tag is null. The (double) cast unboxes, so the Tag must hold a boxed
        /// double or the cast throws InvalidCastException.
        /// </summary>
        private void nud_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "del")
            {
                UltraNumericEditor und = sender as UltraNumericEditor;
                if (und.Tag != null)
                {
                    setSum(und, (double)und.Tag, true, false, true);
                }
                if (und.Tag == null)
                {
                    und.Value = 0;
                }
                else
                {
                    setSum(und, (double)und.Tag, true, false, true);
                }
            }
        }

        /// <summary>
        /// "del" sets the date editor's Value to null. The Validating and Validated handlers run
        /// only later, when focus leaves the editor.
        /// </summary>
        private void Date_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "del")
            {
                UltraMaskedEdit umed = sender as UltraMaskedEdit;
                umed.Value = null;
            }
        }

        /// <summary>
        /// Return on a readable date moves focus from the start field to the end field, and from
        /// the end field to the day count, for the tab 5 and tab 8 controls. With an unreadable
        /// date, or on any other editor, focus stays where it is.
        /// </summary>
        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UltraMaskedEdit umed = sender as UltraMaskedEdit;
                if (umed == null)
                {
                    return;
                }

                if (getPeriod(umed) != DateTime.MinValue)
                {
                    if (umed == mtbDataBeg5)
                    {
                        mtbDataEnd5.Focus();
                    }
                    else if (umed == mtbDataEnd5)
                    {
                        nudDays5.Focus();
                    }
                    else if (umed == mtbDataBeg8)
                    {
                        mtbDataEnd8.Focus();
                    }
                    else if (umed == mtbDataEnd8)
                    {
                        nudDays8.Focus();
                    }
                }
            }
        }

        private void mtbDataEnd8_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each value change recolours the sum editor's text with the colour from
        /// Env.Instance().Unit.GetColorNonSystem(); setNudSumEvent attaches and detaches this
        /// handler.
        /// </summary>
        private void nudSum_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is UltraNumericEditor))
            {
                return;
            }

            ((UltraNumericEditor)sender).ForeColor = Env.Instance().Unit.GetColorNonSystem();
        }

        /// <summary>
        /// Указание в днях - высчитывается конечная дата по календарным дням
        /// </summary>
        private void nudDays8_ValueChanged(object sender, EventArgs e)
        {
            UltraNumericEditor und = sender as UltraNumericEditor;
            if (und == null)
            {
                return;
            }

            VOSRow vRow = getActiveVo();
            if (vRow == null)
            {
                return;
            }

            VOSDataTable dtVo = vRow.Table as VOSDataTable;
            int val = vRow[dtVo.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : vRow.CODE;

            int iDays = Convert.ToInt32(und.Value);
            // A count below 1 or above 3652 is replaced by 1 before the end date is derived.
            if (iDays <= 0 || iDays > 3652)
            {
                und.Value = 1;
                iDays = Convert.ToInt32(und.Value);
            }

            // The decrement makes the range inclusive: 5 days from the 1st end on the 5th.
            iDays--;
            UltraMaskedEdit umed = mtbDataBeg8;
            DateTime dtBegTemp = getPeriod(umed);
            DateTime dtEndTemp = dtBegTemp.AddDays(iDays);
            if (GetParamAsBool(val, 103, dtBegTemp))
            {
                DataTable dt = GetHoliday();

                for (DateTime dt1 = dtBegTemp; dt1 <= dtEndTemp; dt1 = dt1.AddDays(1))
                {
                    if (IsHolidayDate(dt1, dt))
                    {
                        dtEndTemp = dtEndTemp.AddDays(1);
                    }
                }

                return;
            }
            else if (!ParamVo.GetParamAsBool(val, 101))
            {
                // When parameter 101 is not set, the end field gets start plus count minus one;
                // when it is set, the end date stays as entered.
                mtbDataEnd8.Value = dtEndTemp;
            }
        }

        /// <summary>
        /// Attaches the shared handlers to the direct child controls of panels p1 to p15. Numeric
        /// editors with a "del" right button get nud_EditorButtonClick, and numeric editors outside
        /// p5 and p8 also get nud_Validated and nud_Enter. Masked edits with a "del" button get
        /// Date_EditorButtonClick. Calling this twice subscribes each handler twice.
        /// </summary>
        private void setNudEvent()
        {
            List<Panel> list = new List<Panel>()
            {
                p1, p2, p3, p4,
                p5, p6, p7, p8,
                p9, p10, p11, p12, p13, p14, p15
            };

            foreach (Panel item in list)
            {
                foreach (Control cntrl in item.Controls)
                {
                    if (cntrl is UltraNumericEditor)
                    {
                        if (((UltraNumericEditor)cntrl as UltraNumericEditor).ButtonsRight.Exists("del"))
                        {
                            ((UltraNumericEditor)cntrl as UltraNumericEditor).EditorButtonClick += new EditorButtonEventHandler(nud_EditorButtonClick);
                        }

                        // Numeric editors on p5 and p8 get neither the Validated handler nor the
                        // Enter handler.
                        if (item != p5 && item != p8)
                        {
                            (cntrl as UltraNumericEditor).Validated += new EventHandler(nud_Validated);
                            (cntrl as UltraNumericEditor).Enter += new EventHandler(nud_Enter);
                        }
                    }
                    if (cntrl is UltraMaskedEdit)
                    {
                        if (((UltraMaskedEdit)cntrl as UltraMaskedEdit).ButtonsRight.Exists("del"))
                        {
                            ((UltraMaskedEdit)cntrl as UltraMaskedEdit).EditorButtonClick += new EditorButtonEventHandler(Date_EditorButtonClick);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies one input mask to every sum and average editor, allowing a minus sign, up to ten
        /// integer digits and two decimals. It then adds or removes nudSum_ValueChanged, depending
        /// on add_valch.
        /// </summary>
        private void setNudSumEvent(bool add_valch)
        {
            List <UltraNumericEditor> list = new List<UltraNumericEditor>()
            {
                nudSum1, nudSum2, nudSum3, nudSum4,
                nudSum5, nudAvg5, nudSum6, nudSum7, nudSum8, nudAvg8,
                nudSum9, nudSum10, nudSum11, nudSum12, nudSum13, nudSum14,
                nudSum15
            };

            foreach (UltraNumericEditor item in list)
            {
                item.MaskInput = "{LOC}-nnnnnnnnnn.nn";
                if (add_valch)
                {
                    item.ValueChanged += new EventHandler(nudSum_ValueChanged);
                }
                else
                {
                    // Removing with a new delegate still removes the earlier subscription, because
                    // delegates compare equal by target and method. Removing one that was never
                    // added does nothing.
                    item.ValueChanged -= new EventHandler(nudSum_ValueChanged);
                }
            }
        }

        /// <summary>
        /// SelectAll is posted with BeginInvoke, so it runs after the current focus processing has
        /// finished instead of inside the Enter event.
        /// </summary>
        private void nud_Enter(object sender, EventArgs e)
        {
            if (sender is UltraNumericEditor)
            {
                (sender as UltraNumericEditor).BeginInvoke(new MethodInvoker((sender as UltraNumericEditor).SelectAll));
            }
        }

        #region обновление дней и часов при смене месяца во вкладках отклонений

        /// <summary>
        /// On a month change, lowers the day and hour fields of the current tab to the FactTime of
        /// the board item for the selected period; values are never raised. For example,
        /// FactTime.Days 21 turns a field of 23 into 21 and leaves a field of 15 at 15. Tabs not
        /// listed are left unchanged.
        /// </summary>
        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            VOSRow vRow = getActiveVo();
            if (vRow == null)
            {
                return;
            }

            int iCodeVo = vRow.CODE;

            VO_TYPE vt = vo_edit.GetActiveGroup(uebCategory);
            DateTime dtPeriod = GetSelPeriod();
            BoardItem bi = GetBoardOnPeriod(dtPeriod);
            // Without a board item for the period there is nothing to clamp against.
            if (bi == null)
            {
                return;
            }
            // The charge.Cdvo type in the CHARGE group and the deducate.Cdvo type in the
            // COMPUTATION group are left unclamped.
            if ((vt == VO_TYPE.CHARGE && iCodeVo == charge.Cdvo) || (vt == VO_TYPE.COMPUTATION && iCodeVo == deducate.Cdvo))
            {
                return;
            }

            switch (utcParams.SelectedTab.Index)
            {
                case 0:  // зп по совместительству

                    // Tab 0 clamps both days and hours, each against its own FactTime value.
                    if (Convert.ToDouble(nudDays1.Value) > bi.FactTime.Days)
                    {
                        nudDays1.Value = bi.FactTime.Days;
                    }

                    if (Convert.ToDouble(nudHours1.Value) > bi.FactTime.Hours)
                    {
                        nudHours1.Value = bi.FactTime.Hours;
                    }
                    break;

                case 1:  // отпуск в счет дней отдыха

                    if (Convert.ToDouble(nudDays2.Value) > bi.FactTime.Days)
                    {
                        nudDays2.Value = bi.FactTime.Days;
                    }
                    break;

                case 2:  // непредв. отсутствие

                    if (Convert.ToDouble(nudHours3.Value) > bi.FactTime.Hours)
                    {
                        nudHours3.Value = bi.FactTime.Hours;
                    }
                    break;

                case 5:  // ЗП за прогул

                    if (Convert.ToDouble(nudDays6.Value) > bi.FactTime.Days)
                    {
                        nudDays6.Value = bi.FactTime.Days;
                    }
                    break;

                case 6:   // ЗП за невыход

                    if (Convert.ToDouble(nudHours7.Value) > bi.FactTime.Hours)
                    {
                        nudHours7.Value = bi.FactTime.Hours;
                    }
                    break;

                case 9:  // поминальные

                    if (Convert.ToDouble(nudDays10.Value) > bi.FactTime.Days)
                    {
                        nudDays10.Value = bi.FactTime.Days;
                    }
                    break;

                case 10:  // ЗП с больн. листа / Больничные на сумму доходов

                    if (Convert.ToDouble(nudDays11.Value) > bi.FactTime.Days)
                    {
                        nudDays11.Value = bi.FactTime.Days;
                    }

                    if (Convert.ToDouble(nudHours11.Value) > bi.FactTime.Hours)
                    {
                        nudHours11.Value = bi.FactTime.Hours;
                    }
                    break;

                case 11:  // Больничный аа: вкладка БОЛЬНИЧНЫЙ ХВОРОБА

                    if (Convert.ToDouble(nudDays12.Value) > bi.FactTime.Days)
                    {
                        nudDays12.Value = bi.FactTime.Days;
                    }

                    if (Convert.ToDouble(nudHours12.Value) > bi.FactTime.Hours)
                    {
                        nudHours12.Value = bi.FactTime.Hours;
                    }
                    break;

                // Tab 13 clamps days and hours the same way.
                case 13:

                    if (Convert.ToDouble(nudDays14.Value) > bi.FactTime.Days)
                    {
                        nudDays14.Value = bi.FactTime.Days;
                    }

                    if (Convert.ToDouble(nudHours14.Value) > bi.FactTime.Hours)
                    {
                        nudHours14.Value = bi.FactTime.Hours;
                    }
                    break;
            }
        }

        #endregion
    }
}
