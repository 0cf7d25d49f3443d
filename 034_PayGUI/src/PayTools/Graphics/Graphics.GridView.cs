/*
 * Sets up three Infragistics grids for work schedules, their cycle days and their yearly plan
 * time, and keeps the detail controls in step with the selected schedule. SetGrid binds each grid
 * through its binding source, then hides, locks or formats grid columns according to tags placed
 * in each DataColumn's ExtendedProperties, and adds footer summaries. SetDetail copies the current
 * schedule row into checkboxes and numeric fields, filters the cycle rows to that schedule,
 * decides the read-only state and reloads the year plan, which may replace the shared graphic
 * object. SetCalendar colours one month of days from the schedule calendar and its hand-entered
 * days. Menu items, toolbar buttons and tool executors all route to the same add, copy, edit,
 * delete and save methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using PayData;
using PayGUI.PayEnv;
using PayGUI.PayTools.Params;
using PayInterface;
using PayInterface.Envr;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix;

namespace PayGUI.PayTools.Graphics;

public partial class Graphics : UserControl, ITabUserControl2, ITabUserControl
{
	/// <summary>
	/// ExtendedProperties is a Hashtable, so Add throws on a key that is already present; this
	/// method can run only once for a given set of tables unless the tags are cleared first.
	/// </summary>
	private void SetGrid()
	{
		dtbindingSource.DataSource = graphic.TabGraphics;
		// Rows whose ISCHANGE is 3 or higher are kept out of the schedule grid; the cycle filter
		// in SetDetail and the hand-day scan in SetCalendar exclude the same value 3.
		dtbindingSource.Filter = "ISCHANGE < 3";
		_GridCtrl.FilterOff();
		// Clearing the data source first makes the next assignment a real change, so the grid
		// rebinds and rebuilds its band 0 columns before they are looked up by name below.
		ugGraphic.DataSource = null;
		ugGraphic.DataSource = dtbindingSource;
		graphic.TabGraphics.CODEColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.SORTCODEColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.SHORTENDAYColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.LONGDAYColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.SHORTENLONGDAYColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.HOLISWORKDAYColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.DAYCALCULATIONColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.TRANSWEEKENDColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.NOTUSEDPLANColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.USETRANSDAYSColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.DT_BEGColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.GRAPHICPLANColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.USEDOPColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.USEDOPINMAINColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabGraphics.NUMColumn.ExtendedProperties.Add("readonly", 1);
		graphic.TabGraphics.NAMEColumn.ExtendedProperties.Add("readonly", 1);
		// Tagged columns are hidden, and all others are shown and sized to the visible rows; the
		// readonly tag locks a column whether or not it is visible. Each DataColumn name must
		// exist as a band 0 grid column, or the lookup fails.
		foreach (DataColumn column in graphic.TabGraphics.Columns)
		{
			if (column.ExtendedProperties.Contains("invisible"))
			{
				ugGraphic.DisplayLayout.Bands[0].Columns[column.ColumnName].Hidden = true;
			}
			else
			{
				ugGraphic.DisplayLayout.Bands[0].Columns[column.ColumnName].Hidden = false;
				ugGraphic.DisplayLayout.Bands[0].Columns[column.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
			}
			if (column.ExtendedProperties.Contains("readonly"))
			{
				ugGraphic.DisplayLayout.Bands[0].Columns[column.ColumnName].CellActivation = Activation.NoEdit;
			}
		}
		ugGraphic.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		// The cycle grid repeats the same tag pattern and adds a third tag, formatted, which sets
		// a display format and an input mask.
		dtbindingSourceCycle.DataSource = graphic.TabCycle;
		_GridCtrlCycle.FilterOff();
		ugCycle.DataSource = null;
		ugCycle.DataSource = dtbindingSourceCycle;
		graphic.TabCycle.CODEColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabCycle.GRAPHICColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabCycle.NIGHTBEGColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabCycle.DAYLENColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabCycle.EVENINGColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabCycle.NIGHTENDColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabCycle.TM_BEGColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabCycle.TM_ENDColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabCycle.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabCycle.DAYSWEEKColumn.ExtendedProperties.Add("readonly", 1);
		graphic.TabCycle.CNT_HOURSColumn.ExtendedProperties.Add("readonly", 1);
		// CNT_HOURS starts locked, but SetColHours can later switch it to editable for a schedule
		// that is not read-only.
		graphic.TabCycle.CNT_HOURSColumn.ExtendedProperties.Add("formatted", 1);
		foreach (DataColumn cycleColumn in graphic.TabCycle.Columns)
		{
			if (cycleColumn.ExtendedProperties.Contains("invisible"))
			{
				ugCycle.DisplayLayout.Bands[0].Columns[cycleColumn.ColumnName].Hidden = true;
			}
			else
			{
				ugCycle.DisplayLayout.Bands[0].Columns[cycleColumn.ColumnName].Hidden = false;
				ugCycle.DisplayLayout.Bands[0].Columns[cycleColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
			}
			if (cycleColumn.ExtendedProperties.Contains("readonly"))
			{
				ugCycle.DisplayLayout.Bands[0].Columns[cycleColumn.ColumnName].CellActivation = Activation.NoEdit;
			}
			if (cycleColumn.ExtendedProperties.Contains("formatted"))
			{
				ugCycle.DisplayLayout.Bands[0].Columns[cycleColumn.ColumnName].CellDisplayStyle = CellDisplayStyle.FormattedText;
				ugCycle.DisplayLayout.Bands[0].Columns[cycleColumn.ColumnName].Format = "#,##0.00";
				// The mask allows two digits before and two after the decimal point, so hours such
				// as 08.50 can be typed but nothing above 99.99, while the display format shows a
				// thousands separator and two decimals.
				ugCycle.DisplayLayout.Bands[0].Columns[cycleColumn.ColumnName].MaskInput = "nn.nn";
			}
		}
		ugCycle.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		// Users cannot add their own row summaries; only the footer summaries built in code below
		// appear.
		ugCycle.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
		ugCycle.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
		// The display format has no {0} placeholder, so this count footer shows only the label
		// text and serves as a caption beside the hours total.
		SummarySettings ss = ugCycle.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, ugCycle.DisplayLayout.Bands[0].Columns[graphic.TabCycle.DAYSWEEKColumn.ColumnName]);
		ss.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
		ss.Appearance.BackColor = SystemColors.Window;
		ss.DisplayFormat = "Всього :";
		SummarySettings ss1 = ugCycle.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, ugCycle.DisplayLayout.Bands[0].Columns[graphic.TabCycle.CNT_HOURSColumn.ColumnName]);
		ss1.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
		// The footer sum of CNT_HOURS shows at least two decimals and an optional third, so 40
		// shows as 40.00 and 7.125 as 7.125.
		ss1.DisplayFormat = "{0:##,##0.00#}";
		ss1.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
		// CurrYear also chooses the plan year that SetDetail loads through GetPlanYear.
		nudYear.Value = (decimal)CurrYear;
		dtbindingSourcePlan.DataSource = graphic.TabPlanTime;
		_GridCtrlPlan.FilterOff();
		ugPlan.DataSource = null;
		ugPlan.DataSource = dtbindingSourcePlan;
		graphic.TabPlanTime.GRAPHICColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabPlanTime.DT_RPColumn.ExtendedProperties.Add("invisible", 1);
		graphic.TabPlanTime.MONTHColumn.ExtendedProperties.Add("readonly", 1);
		graphic.TabPlanTime.DAYSColumn.ExtendedProperties.Add("readonly", 1);
		graphic.TabPlanTime.HOURSColumn.ExtendedProperties.Add("readonly", 1);
		graphic.TabPlanTime.HOURSColumn.ExtendedProperties.Add("formatted", 1);
		foreach (DataColumn planColumn in graphic.TabPlanTime.Columns)
		{
			if (planColumn.ExtendedProperties.Contains("invisible"))
			{
				ugPlan.DisplayLayout.Bands[0].Columns[planColumn.ColumnName].Hidden = true;
			}
			else
			{
				ugPlan.DisplayLayout.Bands[0].Columns[planColumn.ColumnName].Hidden = false;
				ugPlan.DisplayLayout.Bands[0].Columns[planColumn.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
			}
			if (planColumn.ExtendedProperties.Contains("readonly"))
			{
				ugPlan.DisplayLayout.Bands[0].Columns[planColumn.ColumnName].CellActivation = Activation.NoEdit;
			}
			if (planColumn.ExtendedProperties.Contains("formatted"))
			{
				ugPlan.DisplayLayout.Bands[0].Columns[planColumn.ColumnName].CellDisplayStyle = CellDisplayStyle.FormattedText;
				ugPlan.DisplayLayout.Bands[0].Columns[planColumn.ColumnName].Format = "#,##0.00";
			}
		}
		ugPlan.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		ugPlan.DisplayLayout.Override.MinRowHeight = 27;
		ugPlan.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
		ugPlan.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
		SummarySettings ss2 = ugPlan.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, ugPlan.DisplayLayout.Bands[0].Columns[graphic.TabPlanTime.MONTHColumn.ColumnName]);
		ss2.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
		ss2.Appearance.BackColor = SystemColors.Window;
		ss2.DisplayFormat = "Всього :";
		SummarySettings ss3 = ugPlan.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, ugPlan.DisplayLayout.Bands[0].Columns[graphic.TabPlanTime.DAYSColumn.ColumnName]);
		ss3.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
		// The "##" format prints whole days only, and a total of zero prints as an empty string.
		ss3.DisplayFormat = "{0:##}";
		ss3.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
		SummarySettings ss4 = ugPlan.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, ugPlan.DisplayLayout.Bands[0].Columns[graphic.TabPlanTime.HOURSColumn.ColumnName]);
		ss4.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
		ss4.DisplayFormat = "{0:##,##0.00#}";
		ss4.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
	}

	/// <summary>
	/// SetNormHours reads this activation to decide whether to recompute CNT_HOURS, so this must
	/// run before it, as SetDetail does.
	/// </summary>
	private void SetColHours(bool rd_only)
	{
		if (rd_only)
		{
			ugCycle.DisplayLayout.Bands[0].Columns[graphic.TabCycle.CNT_HOURSColumn.ColumnName].CellActivation = Activation.NoEdit;
		}
		else
		{
			ugCycle.DisplayLayout.Bands[0].Columns[graphic.TabCycle.CNT_HOURSColumn.ColumnName].CellActivation = Activation.AllowEdit;
		}
	}

	/// <summary>
	/// isEditing stays false while the controls are filled and is set true only at the end; the
	/// early return with no current row leaves it false.
	/// </summary>
	public void SetDetail()
	{
		isEditing = false;
		if (!(dtbindingSource.Current is DataRowView currentView))
		{
			return;
		}
		Graphic.GRAPHICRow graphicRow = currentView.Row as Graphic.GRAPHICRow;
		Graphic.GRAPHICDataTable graphicTable = dtbindingSource.DataSource as Graphic.GRAPHICDataTable;
		// The cycle grid is limited to rows that belong to the selected schedule and are not
		// hidden by the ISCHANGE rule.
		dtbindingSourceCycle.Filter = "ISCHANGE < 3 AND GRAPHIC = " + graphicRow.CODE.ToString();
		// The schedule is read-only when CheckGraphicCalc returns true for its code and the
		// current time, or whenever its NUM is below 7; for example NUM 3 is always read-only.
		bool readOnly = graphic_edit.CheckGraphicCalc(graphicRow.CODE, DateTime.Now);
		if (graphicRow.NUM < 7)
		{
			readOnly = true;
		}
		SetColHours(readOnly);
		SetNormHours();
		// DBNull is checked through the indexer because the typed DT_BEG accessor cannot return a
		// null value; both null and DateTime.MinValue show as MinValue in the date control.
		if (graphicRow[graphicTable.DT_BEGColumn.ColumnName] == DBNull.Value)
		{
			uccBegin.Value = DateTime.MinValue;
		}
		else if (graphicRow.DT_BEG == DateTime.MinValue)
		{
			uccBegin.Value = DateTime.MinValue;
		}
		else
		{
			uccBegin.Value = graphicRow.DT_BEG;
		}
		cbShortenDay.Checked = graphicRow.SHORTENDAY != 0;
		cbTransWeekEnd.Checked = graphicRow.TRANSWEEKEND != 0;
		cbUseTransDay.Checked = graphicRow.USETRANSDAYS != 0;
		cbHolIsWork.Checked = graphicRow.HOLISWORKDAY != 0;
		cbNotUsePlan.Checked = graphicRow.NOTUSEDPLAN != 0;
		cbUseDop.Checked = graphicRow.USEDOP != 0;
		cbUseDopInMain.Checked = graphicRow.USEDOPINMAIN != 0;
		// A stored value outside 0 to 24 leaves the control unchanged, so for example 30 keeps
		// whatever the previously selected schedule showed.
		if (graphicRow.SHORTENLONGDAY >= 0.0 && graphicRow.SHORTENLONGDAY <= 24.0)
		{
			nudShortenLongDay.Value = (decimal)graphicRow.SHORTENLONGDAY;
		}
		if (graphicRow.LONGDAY >= 0.0 && graphicRow.LONGDAY <= 24.0)
		{
			nudLongDay.Value = (decimal)graphicRow.LONGDAY;
		}
		// A nonzero DAYCALCULATION selects counting by days, and zero selects counting by hours.
		rbDays.Checked = graphicRow.DAYCALCULATION != 0;
		rbHours.Checked = !rbDays.Checked;
		SetCBChecked(cbShortenDay.Checked, false);
		SetCBChecked(rbHours.Checked, true);
		upNotEdit.Visible = readOnly;
		uccBegin.Enabled = !readOnly;
		upShortenDay.Enabled = !readOnly;
		gbWorkTime.Enabled = !readOnly;
		tsbAddCycle.Enabled = !readOnly;
		tsbDelCycle.Enabled = !readOnly;
		// The plan fields are cleared first, so a schedule with no plan, a plan code of 0, or a
		// plan code that GetGraphic cannot find shows them empty.
		uteGraphicPlan.Value = null;
		uteGraphicPlanName.Value = null;
		uteGraphicPlanName.Tag = null;
		if (!graphicRow.IsGRAPHICPLANNull() && graphicRow.GRAPHICPLAN != 0)
		{
			Graphic.GRAPHICRow planGraphicRow = graphic.GetGraphic(graphicRow.GRAPHICPLAN);
			if (planGraphicRow != null)
			{
				uteGraphicPlan.Value = planGraphicRow.NUM;
				uteGraphicPlanName.Value = planGraphicRow.NAME;
				uteGraphicPlanName.Tag = planGraphicRow.CODE;
			}
		}
		// The year plan is loaded only for a schedule with a nonzero code; for code 0 the plan
		// grid keeps the table it already had.
		if (graphicRow.CODE != 0)
		{
			IPayEnvr payEnvr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
			(Graphic.PLANTIMEDataTable, GraphicList) planYear = payEnvr.GetPlanYear(Globals.CurrentFirm, graphicRow.CODE, CurrYear, false, true, ref graphic, Env.Instance().EnvUAcc._UserID);
			dtbindingSourcePlan.DataSource = planYear.Item1;
			// The returned object replaces the shared graphic field, so every later use of
			// graphic.TabCycle, TabGraphics and the rest refers to what GetPlanYear returned.
			graphic = planYear.Item2;
			_GridCtrlPlan.FilterOff();
		}
		// The delete tool follows the read-only state, and UpdateMenu is called after the flag is
		// set.
		isVisibleToolDel = !readOnly;
		UpdateMenu();
		isEditing = true;
	}

	public void SetCalendar()
	{
		// The calendar is hidden first, so every early return below leaves it hidden.
		ultraMonthViewSingle1.Visible = false;
		if (!(dtbindingSource.Current is DataRowView currentView))
		{
			return;
		}
		Graphic.GRAPHICRow graphicRow = currentView.Row as Graphic.GRAPHICRow;
		// Both a current schedule row and a current plan month row are needed; the plan row gives
		// the month that is shown.
		if (graphicRow == null || !(dtbindingSourcePlan.Current is DataRowView planView))
		{
			return;
		}
		Graphic.PLANTIMERow planRow = planView.Row as Graphic.PLANTIMERow;
		if (planRow == null)
		{
			return;
		}
		graphic_curr = graphicRow.CODE;
		CalendarItem calendarItem = graphic.getCalendar(graphicRow.CODE, planRow.DT_RP.Year);
		if (calendarItem == null)
		{
			return;
		}
		Graphic.GRAPHICHANDDataTable handTable = graphic.GetGraphicHand(graphicRow.CODE);
		// Hand-entered days are kept only for the plan row's year, skipping rows with ISCHANGE 3
		// and keeping the first row for each date; only the keys are read below.
		Dictionary<DateTime, DateItem> handDays = new Dictionary<DateTime, DateItem>();
		foreach (Graphic.GRAPHICHANDRow row in handTable.Rows)
		{
			if (planRow.DT_RP.Year == row.DT_RP.Year && !handDays.ContainsKey(row.DT_RP) && row.ISCHANGE != 3)
			{
				DateItem dateItem = new DateItem(PayInterface.Period.DAY_TYPE.rg_work_day, row.CNT_HOURS);
				dateItem.NightBeg = row.NIGHTBEG;
				dateItem.DayLen = row.DAYLEN;
				dateItem.Evening = row.EVENING;
				dateItem.NightEnd = row.NIGHTEND;
				dateItem.CdVo = 0;
				handDays.Add(row.DT_RP, dateItem);
			}
		}
		ultraMonthViewSingle1.Visible = true;
		ultraCalendarInfo1.MinDate = planRow.DT_RP;
		// The visible range runs from DT_RP to the day before the same day of the next month, so a
		// DT_RP on the first of a month covers exactly that month.
		ultraCalendarInfo1.MaxDate = planRow.DT_RP.AddMonths(1).AddDays(-1.0);
		ultraMonthViewSingle1.ScrollDayIntoView(planRow.DT_RP, scrollCalendar: true);
		// MON_PER_NM is indexed by month minus one, so a January DT_RP reads element 0; the
		// leading spaces pad the label.
		tslPeriod.Text = "             " + PayInterface.Period.MON_PER_NM[planRow.DT_RP.Month - 1] + " " + planRow.DT_RP.Year + " " + PayInterface.Period.Y_PER_NM;
		// Days of the plan year outside the shown month only have their colours reset, and days of
		// other years are skipped entirely.
		foreach (KeyValuePair<DateTime, DateItem> day in calendarItem.ArrDays)
		{
			if (day.Key.Year != planRow.DT_RP.Year)
			{
				continue;
			}
			ultraCalendarLook1.DaysOfYearLook[day.Key].Appearance.BackColor = Color.Empty;
			ultraCalendarLook1.DaysOfYearLook[day.Key].Appearance.ForeColor = Color.Empty;
			if (!(day.Key >= planRow.DT_RP) || !(day.Key <= planRow.DT_RP.AddMonths(1).AddDays(-1.0)))
			{
				continue;
			}
			// Holidays get a light green background, days of type rg_weekday get peach with red
			// text, and days of type rg_holidayPrior get pink; any other type keeps the reset
			// colours.
			switch (day.Value.Type)
			{
			case PayInterface.Period.DAY_TYPE.rg_holiday:
				ultraCalendarLook1.DaysOfYearLook[day.Key].Appearance.BackColor = Color.FromArgb(201, 227, 164);
				break;
			case PayInterface.Period.DAY_TYPE.rg_weekday:
				ultraCalendarLook1.DaysOfYearLook[day.Key].Appearance.BackColor = Color.PeachPuff;
				ultraCalendarLook1.DaysOfYearLook[day.Key].Appearance.ForeColor = Color.Red;
				break;
			case PayInterface.Period.DAY_TYPE.rg_holidayPrior:
				ultraCalendarLook1.DaysOfYearLook[day.Key].Appearance.BackColor = Color.Pink;
				break;
			}
			// A hand-entered day is shown in bold blue, and the blue text replaces the red set for
			// a weekday.
			if (handDays.ContainsKey(day.Key))
			{
				ultraCalendarLook1.DaysOfYearLook[day.Key].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				ultraCalendarLook1.DaysOfYearLook[day.Key].Appearance.ForeColor = Color.Blue;
			}
			else
			{
				ultraCalendarLook1.DaysOfYearLook[day.Key].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
			}
		}
	}

	private void SetNormHours()
	{
		// With no current cycle row the method returns early and tbNormAll keeps its previous
		// text.
		if (dtbindingSourceCycle.Current == null || !(dtbindingSourceCycle.Current is DataRowView currentView))
		{
			return;
		}
		Graphic.CYCLERow cycleRow = currentView.Row as Graphic.CYCLERow;
		if (cycleRow == null)
		{
			return;
		}
		double maxHours = 24.0;
		decimal totalHours = 0m;
		// Shows the stored CNT_HOURS first; when the hours column is editable the text is
		// rewritten below once the hours have been summed from the four parts.
		double hours = ((cycleRow[graphic.TabCycle.CNT_HOURSColumn.ColumnName] == DBNull.Value) ? 0 : cycleRow.CNT_HOURS);
		tbNormAll.Text = $"{hours:0.00}";
		// The 0 to 24 limits are set before any value is assigned, so each value is checked
		// against the new limits.
		nudDay.MinValue = 0;
		nudDay.MaxValue = (decimal)maxHours;
		nudNightBeg.MinValue = 0;
		nudNightBeg.MaxValue = (decimal)maxHours;
		nudEvening.MinValue = 0;
		nudEvening.MaxValue = (decimal)maxHours;
		nudNightEnd.MinValue = 0;
		nudNightEnd.MaxValue = (decimal)maxHours;
		nudDay.Value = ((cycleRow[graphic.TabCycle.DAYLENColumn.ColumnName] == DBNull.Value) ? decimal.Zero : (decimal)cycleRow.DAYLEN);
		totalHours += ((cycleRow[graphic.TabCycle.DAYLENColumn.ColumnName] == DBNull.Value) ? decimal.Zero : (decimal)cycleRow.DAYLEN);
		nudNightBeg.Value = ((cycleRow[graphic.TabCycle.NIGHTBEGColumn.ColumnName] == DBNull.Value) ? decimal.Zero : (decimal)cycleRow.NIGHTBEG);
		totalHours += ((cycleRow[graphic.TabCycle.NIGHTBEGColumn.ColumnName] == DBNull.Value) ? decimal.Zero : (decimal)cycleRow.NIGHTBEG);
		nudEvening.Value = ((cycleRow[graphic.TabCycle.EVENINGColumn.ColumnName] == DBNull.Value) ? decimal.Zero : (decimal)cycleRow.EVENING);
		totalHours += ((cycleRow[graphic.TabCycle.EVENINGColumn.ColumnName] == DBNull.Value) ? decimal.Zero : (decimal)cycleRow.EVENING);
		nudNightEnd.Value = ((cycleRow[graphic.TabCycle.NIGHTENDColumn.ColumnName] == DBNull.Value) ? decimal.Zero : (decimal)cycleRow.NIGHTEND);
		totalHours += ((cycleRow[graphic.TabCycle.NIGHTENDColumn.ColumnName] == DBNull.Value) ? decimal.Zero : (decimal)cycleRow.NIGHTEND);
		// The cycle row's CNT_HOURS is overwritten with the sum of DAYLEN, NIGHTBEG, EVENING and
		// NIGHTEND, with nulls counted as zero. For example 8 + 0 + 2 + 0 gives 10.00. The stored
		// value is replaced even when it differed from the sum, unless the hours column is read-only.
		if (ugCycle.DisplayLayout.Bands[0].Columns[graphic.TabCycle.CNT_HOURSColumn.ColumnName].CellActivation != Activation.NoEdit)
		{
			cycleRow[graphic.TabCycle.CNT_HOURSColumn.ColumnName] = (double)totalHours;
			hours = cycleRow.CNT_HOURS;
			tbNormAll.Text = $"{hours:0.00}";
			// The changed row is passed to UpdCycleRec only when the row was rewritten, and the
			// binding source is then pointed at graphic.TabCycle again.
			graphic.UpdCycleRec(graphic.TabCycle, cycleRow);
		}
		dtbindingSourceCycle.DataSource = graphic.TabCycle;
	}

	/// <summary>
	/// Each cycle row with zero hours gets the non-work-day colouring. A null CNT_HOURS value
	/// cannot be cast to double, and the empty catch then leaves that row uncoloured.
	/// </summary>
	private void SetGridCycleColor()
	{
		foreach (UltraGridRow row in ugCycle.Rows)
		{
			try
			{
				if ((double)row.Cells[graphic.TabCycle.CNT_HOURSColumn.Ordinal].Value == 0.0)
				{
					Env.Instance().Unit.SetColorNotWorkDay(row);
				}
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// DateTime.MinValue is replaced by the calculation period's date, built from its year, month
	/// and day so any time part is dropped. The date is then stepped back to the nearest Monday: a
	/// Thursday moves back three days, and a Monday is returned as it is.
	/// </summary>
	private DateTime getStartGraphic(DateTime dt_beg)
	{
		DateTime dateTime = ((!(dt_beg == DateTime.MinValue)) ? dt_beg : new DateTime(Params.Params.Param.CalcPeriod.Year, Params.Params.Param.CalcPeriod.Month, Params.Params.Param.CalcPeriod.Day));
		while (dateTime.DayOfWeek != DayOfWeek.Monday)
		{
			dateTime = dateTime.AddDays(-1.0);
		}
		return dateTime;
	}

	/// <summary>
	/// Each menu item and toolbar button pair calls the same method, so a behaviour change belongs
	/// in that method and not in the handlers.
	/// </summary>
	private void AddToolStripMenuItem_Click(object sender, EventArgs e)
	{
		AddGraphic();
	}

	private void tsbAdd_Click(object sender, EventArgs e)
	{
		AddGraphic();
	}

	private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
	{
		CopyGraphic();
	}

	private void tsbCopy_Click(object sender, EventArgs e)
	{
		CopyGraphic();
	}

	private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
	{
		EditGraphic();
	}

	private void tsbUpdate_Click(object sender, EventArgs e)
	{
		EditGraphic();
	}

	private void tsbDelete_Click(object sender, EventArgs e)
	{
		DeleteGraphic();
	}

	private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DeleteGraphic();
	}

	private void tsbSave_Click(object sender, EventArgs e)
	{
		SaveGraphics();
	}

	private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
	{
		SaveGraphics();
	}

	/// <summary>
	/// The tool executors pass null sender and event arguments, so the click handlers they call
	/// must not use either.
	/// </summary>
	public void add_rec_Execute(ToolBase tool)
	{
		tsbAdd_Click(null, null);
	}

	public void edit_rec_Execute(ToolBase tool)
	{
		tsbUpdate_Click(null, null);
	}

	public void copy_Execute(ToolBase tool)
	{
		tsbCopy_Click(null, null);
	}

	public void del_rec_Execute(ToolBase tool)
	{
		tsbDelete_Click(null, null);
	}

	public void save_Execute(ToolBase tool)
	{
		tsbSave_Click(null, null);
	}
}
