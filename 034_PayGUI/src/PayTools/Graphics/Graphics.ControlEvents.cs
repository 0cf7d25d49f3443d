/*
 * Event handlers for a work-schedule editor: they respond to edits of the selected schedule
 * record, its cycle rows, per-day manual hour overrides and calendar navigation, and they mark the
 * typed rows with ISCHANGE codes. In this code, ISCHANGE is 1 for rows added here, 2 for existing
 * rows that were modified and 3 for rows flagged as deleted. Row state is committed with
 * AcceptChanges right away, so ISCHANGE is what records the edit. Most handlers end with
 * tsbRefreshCalendar_Click(null, null), which reloads the yearly plan through RefreshPlanTime and
 * redraws the calendar. ValueChanged then raises the isChange/isChangeGrid flags for UpdateMenu,
 * but only while isEditing is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using PayGUI.PayEnv;
using PayInterface.Envr;
using ZvitClientInterface;
using ZvitData;
using EvreTix;
using static PayData.Graphic;
using Infragistics.Win.UltraWinSchedule;
using PayGUI.PayTools.HandBook;
using PayData;
using PayInterface;

namespace PayGUI.PayTools.Graphics
{
    public partial class Graphics : UserControl, ITabUserControl2
    {
        /// <summary>
        /// The "del" button clears the plan link. Any other button opens handbook 471, seeded with
        /// the code currently held in the name editor's Tag.
        /// </summary>
        private void uteGraphicPlanName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            int hbCode = 0;

            DataRowView drv = dtbindingSource.Current as DataRowView;
            if (drv == null) return;
            GRAPHICRow row = drv.Row as GRAPHICRow;
            int oldGraphicPlan = row.GRAPHICPLAN;

            if (e.Button.Key != "del")
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                if (uteGraphicPlanName.Tag != null) hbCode = Convert.ToInt32(uteGraphicPlanName.Tag.ToString());
                data = HandBookEdit.GetRecord(471, hbCode);
                // An empty result means nothing was picked, so GRAPHICPLAN keeps its old value and
                // the comparison below does nothing.
                if (data.Count > 0)
                {
                    row.GRAPHICPLAN = int.Parse(data["CODE"].ToString());
                }
            }
            else
            {
                uteGraphicPlanName.Tag = null;
                row.GRAPHICPLAN = 0;
            }

            if (oldGraphicPlan != row.GRAPHICPLAN)
            {
                // Only an unmarked row becomes 2; a new row (1) or a deleted row (3) keeps its
                // code.
                if (row.ISCHANGE == 0) row.ISCHANGE = 2;

                // Committing here clears the DataRow's Modified state, so ISCHANGE is the only
                // record that this row changed.
                row.Table.AcceptChanges();

                ValueChanged();

                // The linked plan schedule is re-read so the editors show its number and name; a
                // null or 0 plan blanks all three fields instead.
                if (!row.IsGRAPHICPLANNull() && row.GRAPHICPLAN != 0)
                {
                    GRAPHICRow grRow = graphic.GetGraphic(row.GRAPHICPLAN);
                    if (grRow != null)
                    {
                        uteGraphicPlan.Value = grRow.NUM;
                        uteGraphicPlanName.Value = grRow.NAME;
                        uteGraphicPlanName.Tag = grRow.CODE;
                    }
                }
                else
                {
                    uteGraphicPlan.Value = null;
                    uteGraphicPlanName.Value = null;
                    uteGraphicPlanName.Tag = null;
                }
            }
            // Runs even when the selection did not change.
            UpdateMenu();
        }

        private void cbShortenDay_CheckedChanged(object sender, EventArgs e)
        {
            var selCBox = sender as CheckBox;
            if (selCBox == null) return;
            SetCBChecked(selCBox.Checked, false);

            ValueChanged();
        }

        private void rbHours_CheckedChanged(object sender, EventArgs e)
        {
            var selRBox = sender as RadioButton;
            if (selRBox == null) return;
            SetCBChecked(selRBox.Checked, true);

            ValueChanged();
        }

        /// <summary>
        /// When num is true, the long-day controls follow the radio button. Otherwise only the
        /// shorten-day panel is shown or hidden.
        /// </summary>
        private void SetCBChecked(bool check, bool num)
        {
            if (num)
            {
                cbNotUsePlan.Visible = check;
                ulLongDay.Visible = check;
                ulLongDay1.Visible = check;
                nudLongDay.Visible = check;
                // Re-runs the not-use-plan logic so that if that checkbox is visible and checked,
                // the long-day controls just made visible are hidden again. When check is false
                // the checkbox is hidden and that handler does nothing.
                cbNotUsePlan_CheckedChanged(cbNotUsePlan, null);
            }
            else upShortenDay.Visible = check;
        }

        private void ValueChanged()
        {
            // Flags are raised only while editing, so programmatic loads of control values do not
            // count as edits.
            if (!isEditing) return;

            isChangeGrid = isChange = true;
            UpdateMenu();
        }

        private void ValueHandChanged()
        {
            // Works only when a schedule and a day are current; otherwise it just refreshes the
            // menu.
            if (graphic_curr != 0 && dtHand_curr != DateTime.MinValue)
            {
                Double dayLen = Convert.ToDouble(nudDay_H.Value);
                Double nightBeg = Convert.ToDouble(nudNightBeg_H.Value);
                Double nightEnd = Convert.ToDouble(nudNightEnd_H.Value);
                Double evening = Convert.ToDouble(nudEvening_H.Value);

                // The day total is the sum of the four editors, e.g. 8 day + 0 + 0 + 2 evening
                // gives CNT_HOURS 10.
                Double cnt_hours = dayLen + nightBeg + nightEnd + evening;

                GRAPHICHANDRow row = null;
                foreach (GRAPHICHANDRow rrow in graphic.TabGraphicHand.Rows)
                {
                    // If several override rows match the schedule and date, the last one found is
                    // the one updated.
                    if (rrow.GRAPHIC == graphic_curr && rrow.DT_RP == dtHand_curr)
                    {
                        row = rrow;
                    }
                }

                if (row == null)
                {
                    GRAPHICHANDRow nRow = graphic.TabGraphicHand.NewRow() as GRAPHICHANDRow;

                    nRow.DAYLEN = dayLen;
                    nRow.NIGHTBEG = nightBeg;
                    nRow.NIGHTEND = nightEnd;
                    nRow.EVENING = evening;
                    nRow.CNT_HOURS = cnt_hours;
                    nRow.DT_RP = dtHand_curr;
                    nRow.GRAPHIC = graphic_curr;
                    // An override created here is marked as new.
                    nRow.ISCHANGE = 1;

                    graphic.AddGraphicHandRec(graphic.TabGraphicHand, nRow);
                }
                else
                {
                    row.DAYLEN = dayLen;
                    row.NIGHTBEG = nightBeg;
                    row.NIGHTEND = nightEnd;
                    row.EVENING = evening;
                    row.CNT_HOURS = cnt_hours;
                    row.DT_RP = dtHand_curr;
                    row.GRAPHIC = graphic_curr;

                    graphic.UpdGraphicHandRec(graphic.TabGraphicHand, row);
                }

                // Sets isChange but not isChangeGrid, and this path is not gated by isEditing.
                isChange = true;
                // Recomputes the plan so the calendar reflects the override.
                tsbRefreshCalendar_Click(null, null);
            }

            UpdateMenu();
        }

        private void cbTransWeekEnd_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cbUseTransDay_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cbHolIsWork_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cbUseDop_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cbUseDopInMain_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void cbNotUsePlan_CheckedChanged(object sender, EventArgs e)
        {
            var selCBox = sender as CheckBox;
            if (selCBox == null) return;
            // Acts only while the checkbox is visible, which SetCBChecked ties to the hours radio
            // button.
            if (selCBox.Visible)
            {
                ulLongDay.Visible = !selCBox.Checked;
                ulLongDay1.Visible = !selCBox.Checked;
                nudLongDay.Visible = !selCBox.Checked;
                ValueChanged();
            }
        }

        private void nudLongDay_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void nudShortenLongDay_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void uccBegin_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void ugCycle_CellChange(object sender, CellEventArgs e)
        {
            ValueChanged();

            ugCycleChange();
        }

        private void nudYear_ValueChanged(object sender, EventArgs e)
        {
            // Changing the year only reloads and redraws; it never marks the record as changed.
            if (!isEditing) return;
            var selNUDown = sender as NumericUpDown;
            if (selNUDown == null) return;
            CurrYear = (int)(selNUDown.Value);
            // refreshPlan is false here, unlike the calendar refresh button path.
            RefreshPlanTime(0, false);
            SetCalendar();
        }

        private void ugCycleChange()
        {
            if (!isEditing) return;
            if (dtbindingSourceCycle.Current == null) return;
            DataRowView drv = dtbindingSourceCycle.Current as DataRowView;
            if (drv == null) return;
            CYCLERow row = drv.Row as CYCLERow;
            if (row == null) return;
            // Same marking rule as for schedule rows: only unmarked rows become modified.
            if (row.ISCHANGE == 0) row.ISCHANGE = 2;
            row.Table.AcceptChanges();
            tsbRefreshCalendar_Click(null, null);
        }

        private void ugCycle_AfterCellUpdate(object sender, CellEventArgs e)
        {                               
            // Rows whose total hours are 0 are painted red. This colouring runs before the
            // isEditing check, so it also applies while loading.
            if(e.Cell.Row.Cells[graphic.TabCycle.CNT_HOURSColumn.ColumnName].Value is double hours && hours == 0d) 
            {
                e.Cell.Row.Appearance.ForeColor = Color.Red;
            }
            else {                    
                e.Cell.Row.Appearance.ForeColor = Color.Empty;
            }
            if (!isEditing) return;
            if (dtbindingSourceCycle.Current == null) return;
            DataRowView drv = dtbindingSourceCycle.Current as DataRowView;
            if (drv == null) return;
            CYCLERow row = drv.Row as CYCLERow;
            if (row == null) return;
            // Only an edit of the total-hours column is propagated to the other hour fields.
            if (e.Cell.Column.Key == graphic.TabCycle.CNT_HOURSColumn.ColumnName)
            {
                // The total is copied into DAYLEN. A total of 0 also zeroes the evening and night
                // parts, so the row is 0 in every hour field.
                row[graphic.TabCycle.DAYLENColumn.ColumnName] = e.Cell.Value;
                if (Convert.ToDouble(e.Cell.Value) == 0)
                {
                    row[graphic.TabCycle.EVENINGColumn.ColumnName] = 0;
                    row[graphic.TabCycle.NIGHTBEGColumn.ColumnName] = 0;
                    row[graphic.TabCycle.NIGHTENDColumn.ColumnName] = 0;
                }
                graphic.UpdCycleRec(graphic.TabCycle, row);
                row.Table.AcceptChanges();
                isChangeGrid = isChange = true;
                tsbRefreshCalendar_Click(null, null);
            }
        }

        private void ugCycle_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // The direct cast throws when the cell holds null or DBNull; the empty catch then
                // leaves the row colour as it was.
                if ((double)e.Row.GetCellValue(ugCycle.DisplayLayout.Bands[0].Columns[graphic.TabCycle.CNT_HOURSColumn.ColumnName]) == 0d)
                {
                    e.Row.Appearance.ForeColor = Color.Red;
                }
                else e.Row.Appearance.ForeColor = Color.Empty;
            }
            catch { }
        }

        private void nudNormHours_EditorSpinButtonClick(object sender, Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraNumericEditor numEd = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
            try
            {                
                // PreviousItem adds the increment and NextItem subtracts it, each only if the
                // result stays within bounds. For example, value 7.5 with increment 0.5 and max 8
                // goes to 8, and a further press does nothing because 8.5 > 8.
                if (e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.PreviousItem)
                {
                    double controlItem = double.Parse(numEd.Value.ToString());
                    double spinIncr = double.Parse(numEd.SpinIncrement.ToString());
                    double maxValue = double.Parse(numEd.MaxValue.ToString());

                    if (controlItem + spinIncr <= maxValue)
                    {
                        numEd.Value = controlItem + spinIncr;
                        ValueChanged();                        
                    }                    
                }
                else if (e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.NextItem)
                {
                    double controlItem = double.Parse(numEd.Value.ToString());
                    double spinIncr = double.Parse(numEd.SpinIncrement.ToString());
                    double minValue = double.Parse(numEd.MinValue.ToString());

                    if (controlItem - spinIncr >= minValue)
                    {
                        numEd.Value = controlItem - spinIncr;
                        ValueChanged();   
                    }
                }
            }
            catch { }
        }        

        private void nudNormHours_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digit keys flag a change; separators, minus and backspace do not.
            if (Char.IsNumber(e.KeyChar))
            {
                ValueChanged();
            }
        }

        private void nudHandHours_Enter(object sender, EventArgs e)
        {
            if (sender == null) return;
            Infragistics.Win.UltraWinEditors.UltraNumericEditor numEd = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
            try
            {
                // Remembers the value at entry so that leaving the editor can tell whether it
                // actually changed.
                if (numEd != null) HandHours = double.Parse(numEd.Value.ToString());
            }
            catch { }
        }

        private void nudHandHours_AfterExitEditMode(object sender, EventArgs e)
        {
            if (sender == null) return;
            Infragistics.Win.UltraWinEditors.UltraNumericEditor numEd = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
            try
            {
                // A manual override is written only when the value differs from the one stored on
                // entry or on day switch. A null sender cast yields a NullReferenceException that
                // the catch swallows.
                if (HandHours != double.Parse(numEd.Value.ToString())) ValueHandChanged();
            }
            catch { }
        }

        private void ultraCalendarInfo1_AfterActiveDayChanged(object sender, AfterActiveDayChangedEventArgs e)
        {
            DataRowView drv = dtbindingSource.Current as DataRowView;
            if (drv == null) return;
            GRAPHICRow row = drv.Row as GRAPHICRow;
            if (row == null) return;

            if (e == null) return;

            // Uses the computed calendar of the selected schedule for the clicked day's year. If
            // that day is missing, dtHand_curr keeps the previous date.
            CalendarItem cal = graphic.getCalendar(row.CODE, e.Day.Date.Year);
            if (cal == null) return;

            if (!cal.ArrDays.ContainsKey(e.Day.Date)) return;

            DateItem di = cal.ArrDays[e.Day.Date];
            // Set before the editors are filled, so later override writes target this date.
            dtHand_curr = e.Day.Date;
            if (di != null)
            {
                nudDay_H.Value = di.DayLen;
                // While an editor is in edit mode, HandHours is reset to the newly loaded value,
                // so exiting that editor does not count the day switch as a manual change.
                if (nudDay_H.IsInEditMode) HandHours = di.DayLen;
                nudEvening_H.Value = di.Evening;
                if (nudEvening_H.IsInEditMode) HandHours = di.Evening;
                nudNightBeg_H.Value = di.NightBeg;
                if (nudNightBeg_H.IsInEditMode) HandHours = di.NightBeg;
                nudNightEnd_H.Value = di.NightEnd;
                if (nudNightEnd_H.IsInEditMode) HandHours = di.NightEnd;
            }
            // Kept so btnClearHandHours_Click can reload the same day.
            selectedDay = e.Day;
        }

        private void tsbAddCycle_Click(object sender, EventArgs e)
        {
            if (dtbindingSource.Current == null) return;
            DataRowView drv = dtbindingSource.Current as DataRowView;
            if (drv == null) return;
            GRAPHICRow row = drv.Row as GRAPHICRow;
            if (row == null) return;

            int maxcode = 0;
            short daysweek = 0;
            double daylen_all = 0;
            double daylen = 0;

            // The new code is one more than the largest CODE across every schedule's cycle rows.
            // The day number and hours come only from this schedule's rows that are not marked
            // deleted.
            foreach (CYCLERow rrow in graphic.TabCycle.Rows)
            {
                if (maxcode < rrow.CODE) maxcode = rrow.CODE;
                if (rrow.GRAPHIC == row.CODE && rrow.ISCHANGE != 3)
                {
                    if (daysweek < rrow.DAYSWEEK) daysweek = rrow.DAYSWEEK;
                    if (daylen_all < rrow.CNT_HOURS) daylen_all = rrow.CNT_HOURS;
                    if (daylen < rrow.DAYLEN) daylen = rrow.DAYLEN;
                }
            }

            maxcode++;
            // For example, existing days 1..5 give day 6, copying the largest total and day length
            // found. With no rows, code 1, day 1 and zero hours are used.
            daysweek++;

            // The last argument marks the row as new.
            graphic.AddCycleRec(graphic.TabCycle, maxcode, row.CODE, daysweek, daylen_all, 0, daylen, 0, 0, DateTime.MinValue, DateTime.MinValue, 1);

            dtbindingSourceCycle.DataSource = graphic.TabCycle;

            isChangeGrid = isChange = true;

            UpdateMenu();

            tsbRefreshCalendar_Click(null, null);
        }

        private void tsbDelCycle_Click(object sender, EventArgs e)
        {

            if (dtbindingSourceCycle.Current == null) return;
            DataRowView drv = dtbindingSourceCycle.Current as DataRowView;
            if (drv == null) return;
            CYCLERow row = drv.Row as CYCLERow;
            if (row == null) return;

            // Rows added but not yet saved are removed from the table outright. Saved rows are
            // only flagged 3, together with every row sharing the same CODE.
            if(row.ISCHANGE == 1)
            {
                graphic.TabCycle.RemoveCYCLERow(graphic.GetCycleRec(row.GRAPHIC, row.DAYSWEEK));
                row.Delete();
            }
            else 
            {
                row.ISCHANGE = 3;
                foreach (CYCLERow rrow in graphic.TabCycle.Rows)
                {
                    if (rrow.CODE == row.CODE) rrow.ISCHANGE = 3;
                }
            }
            // Commits the removal or flag change; rebinding and refreshing the currency manager
            // then make the grid show the result.
            drv.Row.Table.AcceptChanges();
            graphic.TabCycle.AcceptChanges();
            dtbindingSourceCycle.DataSource = graphic.TabCycle;
            dtbindingSourceCycle.CurrencyManager.Refresh();

            isChangeGrid = isChange = true;

            UpdateMenu();

            tsbRefreshCalendar_Click(null, null);
        }

        private void tsbRefreshCalendar_Click(object sender, EventArgs e)
        {
            RefreshPlanTime(0, true);
            SetCalendar();
            // A null EventArgs marks an internal call, which skips ValueChanged; only a real
            // button click flags an edit.
            if (e != null) ValueChanged();
        }

        private void RefreshPlanTime(int codegraphic, bool refreshPlan)
        {
            // A code of 0 means use the schedule selected in the binding source; with no selection
            // nothing is reloaded.
            if (codegraphic == 0)
            {
                if (dtbindingSource.Current == null) return;
                DataRowView drv = dtbindingSource.Current as DataRowView;
                if (drv == null) return;
                GRAPHICRow row = drv.Row as GRAPHICRow;
                if (row == null) return;

                codegraphic = row.CODE;
            }

            // The plan year is requested twice. One result goes into graphic.TabPlanTime, the
            // other becomes the plan grid's data source, and in both cases the returned graphic
            // replaces the field.
            IPayEnvr envr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            (graphic.TabPlanTime, graphic) = envr.GetPlanYear(Client.Globals.CurrentFirm, codegraphic, CurrYear, refreshPlan, true, ref graphic, Env.Instance().EnvUAcc._UserID);
            (dtbindingSourcePlan.DataSource, graphic) = envr.GetPlanYear(Client.Globals.CurrentFirm, codegraphic, CurrYear, refreshPlan, true, ref graphic, Env.Instance().EnvUAcc._UserID);

            // Sort indicators and the grid filter are cleared so the reloaded plan is shown in the
            // order returned.
            foreach (var column in ugPlan.DisplayLayout.Bands[0].Columns)
            {
                column.SortIndicator = SortIndicator.None;
            }

            ugPlan.Refresh();
            _GridCtrlPlan.FilterOff();
        }

        #region ITabUserControl2 Members

        /// <summary>
        /// Part of ITabUserControl2; there is nothing to apply here.
        /// </summary>
        public void SetProfil()
        {
        }

        #endregion

        private void ultraCalendarInfo1_AfterSelectedNotesChange(object sender, EventArgs e)
        {
        }

        private void btnClearHandHours_Click(object sender, EventArgs e)
        {
            // Needs a current schedule and day, as ValueHandChanged does.
            if (graphic_curr != 0 && dtHand_curr != DateTime.MinValue)
            {
                bool aff = false;
                foreach (GRAPHICHANDRow rrow in graphic.TabGraphicHand.Rows)
                {
                    if (rrow.GRAPHIC == graphic_curr && rrow.DT_RP == dtHand_curr)
                    {
                        // Matching overrides are flagged deleted rather than removed, so the plan
                        // rebuild can drop them.
                        rrow.ISCHANGE = 3;
                        aff = true;
                    }
                }
                if (aff)
                {
                    graphic.TabGraphicHand.AcceptChanges();

                    isChange = true;

                    tsbRefreshCalendar_Click(null, null);

                    // Re-running the day handler with the stored day refills the hand editors with
                    // the recomputed values now that the override is gone.
                    ultraCalendarInfo1_AfterActiveDayChanged(
                        null, 
                        new AfterActiveDayChangedEventArgs(
                            selectedDay));
                }
            }
        }

        /// <summary>
        /// Releases designer components before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
