/*
 * Lets the user pick how documents are filtered by date: a month or period from the year and month
 * combos, a document-date interval, a creation/receipt-date interval, and the "document date not
 * filled" box, all held as combined RstPerType flags. The checkbox and option-set handlers read
 * the flags back from the controls through GetUosPerType, adjust them, and apply them through
 * RstPerMode or SetUosPerType, which sets the checks, enables the matching editors and raises
 * PeriodTypeChanged. The _LockUosPerTypeChanged counter keeps those handlers from re-entering
 * while the code itself changes the checks. Selections are saved to and restored from a string
 * dictionary under the SETK_ keys, and PrepareOwnConditions turns the current mode into DOCDATE,
 * CRTDATE and PERTYPE query conditions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using ZvitInterface;
using EvreTix;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using System.Drawing;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCDTESwitch : UCSettingsBase
    {
        /// <summary>
        /// Raised with a null sender and null args. A change through the RstPerMode setter raises
        /// it twice: once inside SetUosPerType and once in the setter.
        /// </summary>
        public event EventHandler PeriodTypeChanged;
        public RstPerType RstPerMode
        {

			// Read from the current check states, so the value always matches what the controls
			// show and is never None.
			get { return GetUosPerType(); }
            set
            {
                // The order matters: the checks are set first, then the editors are enabled from
                // the value, then the view is refreshed and listeners are told. An exception in
                // any step is caught, and the steps after it do not run.
                try
                {
                    SetUosPerType(value);
                    SetControlsState(value);
                    ViewUpdated();
                    if (PeriodTypeChanged != null)
                        PeriodTypeChanged(null, null);
                }
                catch { };
            }
        }

        /// <summary>
        /// The lock stops the CheckedChanged and ValueChanged handlers that fire while the checks
        /// are set here. WithoutDate clears the period option and the interval box, and Period wins
        /// over DateRange. With Period|CrtDateRange the creation box is first cleared and then
        /// checked again. Flags left out of perType are not always cleared: DateRange alone leaves
        /// uceCrtDate as it was.
        /// </summary>
        private void SetUosPerType(RstPerType perType)
        {
            _LockUosPerTypeChanged++;
            try
            {
                if ((perType & RstPerType.WithoutDate) != 0)
                {
                    uosPerType1.CheckedIndex = -1;
                    uceDateRange.Checked = false;
					uceWithoutDate.Checked = true;
				}
				else
					uceWithoutDate.Checked = false;

				if ((perType & RstPerType.Period) != 0)
				{
					uosPerType1.CheckedIndex = 0;
					uceDateRange.Checked = false;
					uceCrtDate.Checked = false;
				}
				else if ((perType & RstPerType.DateRange) != 0)
				{
					uosPerType1.CheckedIndex = -1;
					uceDateRange.Checked = true;
				}

				if ((perType & RstPerType.CrtDateRange) != 0)
				{
					uceCrtDate.Checked = true;

					if ((perType & RstPerType.DateRange) == 0)
						uceDateRange.Checked = false;

					if ((perType & RstPerType.Period) == 0)
						uosPerType1.CheckedIndex = -1;
				}

				if (PeriodTypeChanged != null)
					PeriodTypeChanged(null, null);
			}
			finally
			{
				_LockUosPerTypeChanged--;
			}
		}

		/// <summary>
		/// Each checked control adds its flag. With nothing checked the result falls back to
		/// Period, so a lone creation-date box gives CrtDateRange and an empty form gives Period.
		/// </summary>
		private RstPerType GetUosPerType()
		{
			RstPerType ret = RstPerType.None;
			if (uosPerType1.CheckedIndex == 0)
				ret |= RstPerType.Period;

			if (uceDateRange.Checked)
				ret |= RstPerType.DateRange;

			if (uceCrtDate.Checked)
				ret |= RstPerType.CrtDateRange;

			if (uceWithoutDate.Checked)
				ret |= RstPerType.WithoutDate;

			if (ret == RstPerType.None)
				return RstPerType.Period;

			return ret;
		}

		/// <summary>
		/// The WithoutDate block is followed by the if/else chain, which sets the same editors
		/// again. WithoutDate alone ends in the last branch with everything disabled, but
		/// WithoutDate|Period enables the combos again. The creation-date editors follow only their
		/// own flag.
		/// </summary>
		private void SetControlsState(RstPerType perType)
		{
			if ((perType & RstPerType.WithoutDate) != 0)
			{
				cmbMonth.Enabled = false;
				cmbYear.Enabled = false;
				udte1.Enabled = false;
				udte2.Enabled = false;
			}

			if ((perType & RstPerType.Period) != 0)
			{
				cmbMonth.Enabled = cmbYear.Enabled = true;
				udte1.Enabled = udte2.Enabled = false;
			}
			else if ((perType & RstPerType.DateRange) != 0)
			{
				cmbMonth.Enabled = cmbYear.Enabled = false;
				udte1.Enabled = udte2.Enabled = true;
			}
			else
			{
				cmbMonth.Enabled = cmbYear.Enabled = false;
				udte1.Enabled = udte2.Enabled = false;
			}

			udteCrtDate1.Enabled = udteCrtDate2.Enabled = (perType & RstPerType.CrtDateRange) != 0;
		}

		/// <summary>
		/// The checks use exact equality, so any combined mode, or WithoutDate alone, falls to the
		/// last branch and shows the creation-date interval.
		/// </summary>
		public override string GetInfoString()
		{
			if (RstPerMode == RstPerType.Period)
				return String.Format(DFResource.Period, PeriodInfo.GetPeriodAnsiName(Period, EPeriodType.None) + " " + Period.Year.ToString());
			if (RstPerMode == RstPerType.DateRange)
				return String.Format(DFResource.DatesRange,
					udte1.Value == null ? " - " : udte1.DateTime.ToString(DATE_FORMAT),
					udte2.Value == null ? " - " : udte2.DateTime.ToString(DATE_FORMAT));
			else
				return String.Format(DFResource.DatesRange,
					udteCrtDate1.Value == null ? " - " : udteCrtDate1.DateTime.ToString(DATE_FORMAT),
					udteCrtDate2.Value == null ? " - " : udteCrtDate2.DateTime.ToString(DATE_FORMAT));
		}

        public EPeriodType PerType
        {
            get { 
				// The month combo's item holds a PeriodInfo; with no item selected the type is
				// None.
				PeriodInfo info = this.cmbMonth.Value as PeriodInfo;
				if (info == null)
					return EPeriodType.None;

				return info.PerType;
			}
        }
        public DateTime Period
		{
			get
			{
				PeriodInfo info = this.cmbMonth.Value as PeriodInfo;
				int year = Convert.ToInt32(this.cmbYear.Value);

				// With no month item (none, or one without a month, as the list's "all periods") or a
				// zero year the current month is used, so the getter always returns the first day of a month.
				if (info == null || info.PerMonth < 1 || year == 0)
					return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

				return new DateTime(year, info.PerMonth, 1);
			}
			// The year is set before the month. The first month item whose PerMonth matches is
			// selected, and any exception ends the search with nothing more selected.
			set
			{
				try
				{
					this.cmbYear.Value = value.Year;

					foreach (ValueListItem item in this.cmbMonth.Items)
					{
						if ((item.DataValue as PeriodInfo).PerMonth == value.Month)
						{
							this.cmbMonth.SelectedItem = item;
							break;
						}
					}
				}
				catch { };
			}
        }

        /// <summary>
        /// The designer fills this list through PeriodTypes. Load replaces it with a list holding
        /// only None when it is empty.
        /// </summary>
        public List<EPeriodType> _PeriodTypes = new List<EPeriodType>();
        /// <summary>
        /// Content serialization lets the designer store the list's items even though the property
        /// has no setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<EPeriodType> PeriodTypes
        {
            get
            {
                return _PeriodTypes;
            }
        }

        /// <summary>
        /// Only the exact DateRange or Period modes give an interval; combined or other modes
        /// return false with both ends null. For a period the end is the first day of the next
        /// month, which makes it an exclusive bound, unlike the last-second bound
        /// PrepareOwnConditions uses.
        /// </summary>
        public bool GetInterval(out DateTime? start, out DateTime? end)
        {
            if (RstPerMode == RstPerType.DateRange)
            {
                start = (udte1.Value == null || udte1.Value == DBNull.Value) ? (DateTime?)null : udte1.DateTime;
                end = (udte2.Value == null || udte2.Value == DBNull.Value) ? (DateTime?)null : udte2.DateTime;
            }
            else if (RstPerMode == RstPerType.Period)
            {
                start = Period;
                end = Period.AddMonths(1);
            }
            else
            {
                start = null;
                end = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// An underscore in the text means the mask is not fully typed yet, so nothing is checked
        /// until the date is complete. The side being edited wins: a new start past the end moves
        /// the end up to it, and in other cases the start is moved down to the end.
        /// </summary>
        private void ctrl_ValueChanged(object sender, EventArgs e)
        {
            var ec = sender as UltraDateTimeEditor;
            if (ec != null && ec.Text.Contains("_"))
                return;

            if (udte1.DateTime > udte2.DateTime)
            {
                if (sender == udte1 && udte1.Value != null)
                    udte2.DateTime = udte1.DateTime;
                else if (udte2.Value != null)
                    udte1.DateTime = udte2.DateTime;
            }
            if (udteCrtDate1.DateTime > udteCrtDate2.DateTime)
            {
                if (sender == udteCrtDate1 && udteCrtDate1.Value != null)
                    udteCrtDate2.DateTime = udteCrtDate1.DateTime;
                else if (udteCrtDate2.Value != null)
                    udteCrtDate1.DateTime = udteCrtDate2.DateTime;
            }
            SetControlsState(RstPerMode);
            ViewUpdated();
        }

        /// <summary>
        /// The combos share the date handler. Their sender is not a date editor, so the mask check
        /// is skipped and only the else branches of the ordering checks can apply.
        /// </summary>
        private void ctrlPer_ValueChanged(object sender, EventArgs e)
        {
            ctrl_ValueChanged(sender, e);
        }

        /// <summary>
        /// The period is stored as the first day of its month. The combo index is stored too,
        /// because a month alone may not identify the item. The mode is stored as its integer flag
        /// value, and an empty or MinValue editor stores null.
        /// </summary>
        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            AddParam(cfg, SETK_PERIOD, FormatDate(Period));
            AddParam(cfg, SETK_PERIOD_IDX, cmbMonth.SelectedIndex.ToString());
            AddParam(cfg, SETK_PERTYPE, ((int)RstPerMode).ToString());
            AddParam(cfg, SETK_INT_START, (udte1.Value == null || udte1.DateTime == DateTime.MinValue) ? null : FormatDate(udte1.DateTime));
            AddParam(cfg, SETK_INT_END, (udte2.Value == null || udte2.DateTime == DateTime.MinValue) ? null : FormatDate(udte2.DateTime));
            AddParam(cfg, SETK_CRT_START, (udteCrtDate1.Value == null || udteCrtDate1.DateTime == DateTime.MinValue) ? null : FormatDate(udteCrtDate1.DateTime));
            AddParam(cfg, SETK_CRT_END, (udteCrtDate2.Value == null || udteCrtDate2.DateTime == DateTime.MinValue) ? null : FormatDate(udteCrtDate2.DateTime));
        }

        /// <summary>
        /// The mode is restored last, so SetControlsState and PeriodTypeChanged listeners see the
        /// restored dates and period. Each date assignment runs ctrl_ValueChanged, which may clamp
        /// the other end for a moment until that end is restored in turn.
        /// </summary>
        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {

            var p = GetParam(cfg, SETK_PERIOD);
            if(string.IsNullOrEmpty(p))
                Period = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            else
                Period = Convert.ToDateTime(ParseDate(p));

            // The stored combo index is applied after Period so it overrides the month found from
            // the date, which may match several items. The register restores in its constructor,
            // before Load fills the combo, so an index the combo does not hold yet is left out.
            p = GetParam(cfg, SETK_PERIOD_IDX);
            int idx;
            if (!string.IsNullOrEmpty(p) && int.TryParse(p, out idx) && idx > -1 && idx < cmbMonth.Items.Count)
            {
                cmbMonth.SelectedIndex = idx;
            }

            // A missing key gives an interval from 15 days before today to 15 days after; the
            // creation-date interval below uses the same defaults.
            p = GetParam(cfg, SETK_INT_START);
            if (string.IsNullOrEmpty(p))
                udte1.DateTime = DateTime.Today.AddDays(-15);
            else
                udte1.Value = ParseDate(p);

            p = GetParam(cfg, SETK_INT_END);
            if (string.IsNullOrEmpty(p))
                udte2.DateTime = DateTime.Today.AddDays(15);
            else
                udte2.Value = ParseDate(p);

            p = GetParam(cfg, SETK_CRT_START);
            if (string.IsNullOrEmpty(p))
                udteCrtDate1.DateTime = DateTime.Today.AddDays(-15);
            else
                udteCrtDate1.Value = ParseDate(p);

            p = GetParam(cfg, SETK_CRT_END);
            if (string.IsNullOrEmpty(p))
                udteCrtDate2.DateTime = DateTime.Today.AddDays(15);
            else
                udteCrtDate2.Value = ParseDate(p);


            // int.Parse is outside the setter's catch, so a non-numeric stored value throws out of
            // this method.
            p = GetParam(cfg, SETK_PERTYPE);
            if (string.IsNullOrEmpty(p))
                RstPerMode = RstPerType.Period;
            else
                RstPerMode = (RstPerType)int.Parse(p);
        }

        /// <summary>
        /// WithoutDate replaces any document-date range with a DOCDATE-is-null test. Otherwise
        /// Period takes precedence over DateRange.
        /// </summary>
        protected override List<Condition> PrepareOwnConditions()
        {
            var resultConditions = new List<Condition>();

            DateTime? start, end;
            if ((RstPerMode & RstPerType.WithoutDate) != 0)
            {
                resultConditions.Add(new Condition
                {
                    DataType = typeof(DateTime),
                    Type = ConditionType.EqualAnyValue,
                    Name = "DOCDATE",
                    Value = DBNull.Value,
                    ApplyForSubqueies = true
                });
            }
            else
            {
                // A period runs from 00:00:00 on the first day to 23:59:59 on the last day of the
                // month. A date range's end is pushed to 23:59:59 of its end day. With one editor
                // empty the condition has one side only, and with both empty no DOCDATE condition
                // is added.
                if ((RstPerMode & RstPerType.Period) != 0 || (RstPerMode & RstPerType.DateRange) != 0)
                {
                    start = null;
                    end = null;
                    if ((RstPerMode & RstPerType.Period) != 0)
                    {
                        start = Period;
                        end = Period.AddMonths(1).AddSeconds(-1);
                    }
                    else
                    {
                        if (udte1.Value != null)
                            start = udte1.DateTime;
                        if (udte2.Value != null)
                            end = udte2.DateTime.AddDays(1).AddSeconds(-1);
                    }

                    if (start != null && end != null)
                    {
                        resultConditions.Add(new Condition
                        {
                            DataType = typeof(DateTime),
                            Type = ConditionType.EqualGreaterLess,
                            Name = "DOCDATE",
                            Value = start != null ? (object)start.Value : null,
                            Value2 = end != null ? (object)end.Value : null,
                            ApplyForSubqueies = true
                        });
                    }
                    else if (start != null)
                    {
                        resultConditions.Add(new Condition
                        {
                            DataType = typeof(DateTime),
                            Type = ConditionType.EqualGreater,
                            Name = "DOCDATE",
                            Value = start.Value,
                            ApplyForSubqueies = true
                        });
                    }
                    else if (end != null)
                    {
                        resultConditions.Add(new Condition
                        {
                            DataType = typeof(DateTime),
                            Type = ConditionType.EqualLess,
                            Name = "DOCDATE",
                            Value = end.Value,
                            ApplyForSubqueies = true
                        });
                    }
                }
            }
            // The creation upper bound is strictly below midnight after the end day, so the whole
            // end day is included. These conditions leave ApplyForSubqueies unset, unlike the
            // DOCDATE ones.
            if ((RstPerMode & RstPerType.CrtDateRange) != 0)
            {
                if (udteCrtDate1.Value != null)
                    resultConditions.Add(new Condition
                    {
                        DataType = typeof(DateTime),
                        Type = ConditionType.EqualGreater,
                        Name = "CRTDATE",
                        Value = udteCrtDate1.DateTime
                    });
                if (udteCrtDate2.Value != null)
                    resultConditions.Add(new Condition
                    {
                        DataType = typeof(DateTime),
                        Type = ConditionType.Less,
                        Name = "CRTDATE",
                        Value = udteCrtDate2.DateTime.AddDays(1)
                    });
            }
            // Sent only in period mode and only when the selected month item has a period type.
            if (PerType != EPeriodType.None && (RstPerMode & RstPerType.Period) != 0)
                resultConditions.Add(new Condition() { DataType = typeof(Int16), Type = ConditionType.Equal, Name = SETK_PERTYPE, Value = PerType });

            return resultConditions;
        }

        /// <summary>
        /// A counter rather than a flag, so nested increments made by SetUosPerType inside a
        /// handler unwind in the right order.
        /// </summary>
        private int _LockUosPerTypeChanged = 0;

        /// <summary>
        /// Choosing the period option drops both interval flags, which keeps the period exclusive.
        /// The lock is already held, so the checkbox changes made by the nested SetUosPerType do
        /// not re-enter.
        /// </summary>
        private void uosPerType_ValueChanged(object sender, EventArgs e)
        {
            if (_LockUosPerTypeChanged != 0) return;
            _LockUosPerTypeChanged++;
            try
            {
                RstPerType perType = GetUosPerType();
                if (uosPerType1.CheckedIndex == 0)
                {
                    perType &= ~RstPerType.DateRange;
                    perType &= ~RstPerType.CrtDateRange;
                }
                SetUosPerType(perType);
                UpdateByUosPerTypeState();
            }
            finally
            {
                _LockUosPerTypeChanged--;
            }
        }

        private void UpdateByUosPerTypeState()
        {
            SetControlsState(RstPerMode);
            ViewUpdated();
        }

        public UCDTESwitch()
        {
            // The handlers are attached after InitializeComponent, so the designer's property
            // assignments do not fire them.
            InitializeComponent();
			if (this.DesignMode)
				return;
            // Enter in any of these editors runs Execute.
            udte1.KeyDown += keyDown;
            udte2.KeyDown += keyDown;
            udteCrtDate1.KeyDown += keyDown;
            udteCrtDate2.KeyDown += keyDown;
            cmbMonth.KeyDown += keyDown;
            cmbYear.KeyDown += keyDown;
            uosPerType1.ValueChanged += uosPerType_ValueChanged;
            uceDateRange.CheckedChanged += uce__CheckedChanged;
            uceCrtDate.CheckedChanged += uce__CheckedChanged;
            this.cmbYear.ValueChanged += ctrlPer_ValueChanged;
            this.cmbMonth.ValueChanged += ctrlPer_ValueChanged;
            this.udte1.ValueChanged += ctrl_ValueChanged;
            this.udte2.ValueChanged += ctrl_ValueChanged;
            this.udteCrtDate1.ValueChanged += ctrl_ValueChanged;
            this.udteCrtDate2.ValueChanged += ctrl_ValueChanged;
            this.uceWithoutDate.CheckedChanged += uce__CheckedChanged;
        }

        /// <summary>
        /// Checking WithoutDate drops Period and DateRange but keeps CrtDateRange. Unchecking the
        /// interval box falls back to Period, while checking it drops the creation interval and
        /// Period. Checking the creation box drops DateRange and Period. Unchecking WithoutDate
        /// when nothing else is checked gives Period, through GetUosPerType's fallback.
        /// </summary>
        private void uce__CheckedChanged(object sender, EventArgs e)
        {
            if (_LockUosPerTypeChanged != 0) return;
            try
            {
                _LockUosPerTypeChanged++;
                var rstPer = GetUosPerType();
                if ((rstPer & RstPerType.WithoutDate) != 0 && sender == uceWithoutDate)
                {
                    rstPer &= ~RstPerType.Period;
                    rstPer &= ~RstPerType.DateRange;
				}
                else
                    if (sender == uceDateRange)
                    {
                        if ((rstPer & RstPerType.DateRange) == 0)
                            rstPer |= RstPerType.Period;
                        else
                        {
							rstPer &= ~RstPerType.CrtDateRange;
							rstPer &= ~RstPerType.Period;
						}
                    }
                    else if (sender == uceCrtDate && uceCrtDate.Checked)
                    {
						rstPer &= ~RstPerType.DateRange;
						rstPer &= ~RstPerType.Period;
                    }
                    // Despite its indent, this line runs after every branch above, including the
                    // WithoutDate one.
                    RstPerMode = rstPer;
            }
            finally
            {
                _LockUosPerTypeChanged--;
            }
        }

        /// <summary>
        /// Only the Return key runs Execute; other keys are ignored.
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Execute();
        }

        /// <summary>
        /// Hiding DateRange or WithoutDate unchecks the box and shrinks the control by the panel's
        /// height. Hiding CrtDateRange only hides its panel. Other values are ignored. Unchecking a
        /// checked box here runs uce__CheckedChanged, which recomputes the mode.
        /// </summary>
        public void HideControls(List<RstPerType> controlTypes)
        {
            foreach (var controlType in controlTypes)
            {
                switch (controlType)
                {
                    case RstPerType.CrtDateRange:
                        panelCrtDateRange.Visible = false;
                        break;
                    case RstPerType.DateRange:
                        uceDateRange.Checked = false;
                        panelDateRange.Visible = false;
                        this.Height -= panelDateRange.Height;
                        break;
                    case RstPerType.WithoutDate:
                        uceWithoutDate.Checked = false;
                        panelWithoutDate.Visible = false;
                        this.Height -= panelWithoutDate.Height;
                        break;
                }
            }
        }

        /// <summary>
        /// Unchecking a box that was checked runs uce__CheckedChanged, so clearing the interval box
        /// falls back to Period. Clearing the editors also runs ctrl_ValueChanged.
        /// </summary>
        public override void Clear()
        {
            udteCrtDate1.Value = null;
            udteCrtDate2.Value = null;
            udte1.Value = null;
            udte2.Value = null;
            uceWithoutDate.Checked = false;
            SetControlsState(RstPerType.Period);
            uceCrtDate.Checked = false;
            uceDateRange.Checked = false;
        }

        /// <summary>
        /// Editor enablement is worked out again from the current mode; only the option set and the
        /// two interval boxes are enabled directly.
        /// </summary>
        public void UpdateControlsState()
        {
            SetControlsState(RstPerMode);
            uosPerType1.Enabled = true;
            uceDateRange.Enabled = true;
            uceCrtDate.Enabled = true;
        }

        /// <summary>
        /// Only the direct children are touched: the caption label and the four panels.
        /// </summary>
        public void SetControlsAllDisabled()
        {
            foreach (Control c in Controls)
                c.Enabled = false;
        }

        public override string Caption
        {
            get { return lblCpt.Text; }
            set { lblCpt.Text = value; }
        }

        public string CrtDateCaption
        {
            get { return uceCrtDate.Text; }
            set { uceCrtDate.Text = value; }
        }

        /// <summary>
        /// The dash label is centred between the two editors. For example, with udte1 ending at
        /// 100, udte2 starting at 149 and a 49-wide label, x is 100; y is 17 + (21 - 26) / 2, and
        /// integer division gives 15. SendToBack keeps the label from covering the editors.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            var pt = new Point(udte1.Bounds.Right + (udte2.Bounds.Left - udte1.Bounds.Right - lblR.Width) / 2,
                               udte1.Location.Y + (udte1.Height - lblR.Height) / 2);
            lblR.Location = pt;
            lblR.SendToBack();

            pt = new Point(udteCrtDate1.Bounds.Right + (udteCrtDate2.Bounds.Left - udteCrtDate1.Bounds.Right - lblR2.Width) / 2,
                               udteCrtDate1.Location.Y + (udteCrtDate1.Height - lblR2.Height) / 2);
            lblR2.Location = pt;
            lblR2.SendToBack();
        }

        /// <summary>
        /// The combos are filled from the first day of the current month, with PeriodTypes[0] as
        /// the starting period type. If no month shows after filling, the first item is selected.
        /// Any exception is discarded.
        /// </summary>
        private void UCDTESwitch_Load(object sender, EventArgs e)
        {
			if (this.DesignMode)
				return;

			var now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            if(this.PeriodTypes == null || this.PeriodTypes.Count == 0)
			{
                _PeriodTypes = new List<EPeriodType>() { EPeriodType.None };
            }

			try
			{
                EvreTix.PerCombo.InitYearCombo(now, this.cmbYear);
                EvreTix.PerCombo.InitMonthCombo(now, this.PeriodTypes[0], this.cmbMonth, this.PeriodTypes);

                if(string.IsNullOrEmpty(cmbMonth.Text))
                {
                    cmbMonth.SelectedItem = cmbMonth.Items[0];
                }

				if(this.PeriodTypes.Contains(EPeriodType.Month) && this.PeriodTypes.Contains(EPeriodType.Quarter) && this.PeriodTypes.Contains(EPeriodType.HalfYear) && this.PeriodTypes.Contains(EPeriodType.Trimester))
				{
					// The items are removed from the highest index down, so each removal leaves
					// the later indices unchanged.
					cmbMonth.Items.RemoveAt(6);
					cmbMonth.Items.RemoveAt(5);
					cmbMonth.Items.RemoveAt(3);
					cmbMonth.Items.RemoveAt(1);
				}
			}
			catch
			{
			}  
        }
    }
}
