/*
 * A WinForms user control for picking a date range, either as an explicit from/to pair or as a
 * year or month chosen from two combos, with the resulting bounds exposed through dtFrom and dtTo.
 * On Load it restores its last state from per-user configuration, keyed by the parent form's
 * active control plus this type's name, and it detaches its handlers while filling the editors.
 * The two check editors act as a pair where exactly one stays checked. Changes to the combos or
 * dates update DT_FROM, DT_TO or DT_Period. When the Show button is hidden, each change calls
 * RefreshView at once, which saves the period settings and raises the change event; otherwise
 * nothing is raised until the button is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;



namespace EvreTix.Filters
{
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public partial class UCFilterPeriods : UserControl
    {
        private bool _isVisibleButtonShow = true;

        [DefaultValue(true)]
        public bool IsVisibleButtonShow
        {
            get
            {
                return _isVisibleButtonShow;
            }
            set
            {
                // The chained assignment sets the button's Visible and the backing field together;
                // setting true leaves IsAccessible as it is.
                _isVisibleButtonShow = buttonShow.Visible = value;
                if (value == false)
                    buttonShow.IsAccessible = false;
            }
        }


        private bool _isCheckBoxVisible = true;

        [DefaultValue(true)]
        public bool IsCheckBoxVisible
        {
            get
            {
                return _isCheckBoxVisible;
            }
            set
            {
                // One flag drives the visibility of both mode check editors.
                _isCheckBoxVisible = ByPeriod.Visible = ByDate.Visible = value;
            }
        }

        private bool _isPeriosVisible = true;

        [DefaultValue(true)]
        public bool IsPeriodVisible
        {
            get
            {
                return _isPeriosVisible;
            }
            set
            {
                // This also sets ByPeriod's visibility, which IsCheckBoxVisible sets too, so
                // whichever setter runs last decides it.
                _isPeriosVisible = ByPeriod.Visible = cbMon.Visible = cbYear.Visible = value;
            }
        }

        /// <summary>
        /// A private delegate field behind the public event, so the custom add/remove can carry
        /// designer attributes and the null check below can read it.
        /// </summary>
        private event OnFilterPeriodsFieldValueChanged OnFilterPeriodsFieldValueChangedEvent;

        [Category("Поиск")]
        [DisplayName("Значение поля фильтра изменено")]
        public event OnFilterPeriodsFieldValueChanged OnFilterPeriodsFieldValueChanged
        {
            add { OnFilterPeriodsFieldValueChangedEvent += value; }
            remove { OnFilterPeriodsFieldValueChangedEvent -= value; }
        }

        public bool IsOnFilterPeriodsFieldValueChangedNull()
        {
            return OnFilterPeriodsFieldValueChangedEvent == null;
        }

        /// <summary>
        /// Raises the parameterless event; does nothing when there are no subscribers.
        /// </summary>
        private void InvokeFilterReriodsFieldValueChanged()
        {
            if (IsOnFilterPeriodsFieldValueChangedNull() == false)
                OnFilterPeriodsFieldValueChangedEvent();
        }


        /// <summary>
        /// DT_FROM and DT_TO hold the explicit range. DT_Period holds a date inside the chosen year
        /// or month; the combo handlers set it to that period's first day.
        /// </summary>
        System.DateTime DT_FROM, DT_TO, DT_Period;
        public ZvitInterface.EPeriodType perType;
        /// <summary>
        /// When true, dtFrom and dtTo are derived from DT_Period and perType rather than DT_FROM
        /// and DT_TO; Editor_CheckedChanged keeps it in step with the check editors.
        /// </summary>
        public bool checkPeriod;

        public DateTime dtFrom
        {
            get
            {
                DateTime result;
                // Steps back to the period start. If DT_Period is the 137th day of its year, 136
                // days are subtracted to reach January 1; for a month, the 17th minus 16 days
                // gives the 1st. Any time of day is dropped by Date.
                if (checkPeriod)
                    if (perType == ZvitInterface.EPeriodType.Year)
                        result = DT_Period.Date.AddDays(-(DT_Period.Date.DayOfYear - 1));
                    else result = DT_Period.Date.AddDays(-(DT_Period.Date.Day - 1));
                else
                    result = DT_FROM.Date;
                return result;
            }
        }
        public DateTime dtTo
        {
            get
            {
                DateTime result;
                // The end bound is the last millisecond of the period: the start plus 12 months
                // (or 1 month) minus 1 ms, so a year starting January 1 ends December 31 at
                // 23:59:59.999. In range mode, DT_TO's date plus one day minus 1 ms makes the
                // final day fully inclusive.
                if (checkPeriod)
                    if (perType == ZvitInterface.EPeriodType.Year)
                        result = DT_Period.Date.AddDays(-(DT_Period.Date.DayOfYear - 1)).AddMonths(12).AddMilliseconds(-1);
                    else result = DT_Period.Date.AddDays(-(DT_Period.Date.Day - 1)).AddMonths(1).AddMilliseconds(-1);
                else
                    result = DT_TO.Date.AddDays(1).AddMilliseconds(-1);
                return result;
            }
        }


        #region Конфигурация

        /// <summary>
        /// Keys in the per-user config dictionary. Values are strings: dates as dd.MM.yyyy, the
        /// type as the enum name, and the mode as a bool string.
        /// </summary>
        private const string SETK_PERIOD_FROM = "part-period-from";
        private const string SETK_PERIOD_TO = "part-period-to";
        private const string SETK_PERIOD_PER = "part-period-per";
        private const string SETK_PERIOD_TYPE = "part-period-type";
        private const string SETK_PERIOD_CHECK = "part-period-check";


        /// <summary>
        /// When true, GetConfigValue reports nothing found and SetConfigValue returns at once, so
        /// state is neither restored nor saved.
        /// </summary>
        private bool mIsNoSaveConfig;
        public bool NoSaveConfig
        {
            get { return mIsNoSaveConfig; }
            set { mIsNoSaveConfig = value; }
        }

        #endregion

        #region vars

        /// <summary>
        /// Re-entrancy guard: Editor_CheckedChanged sets Checked on the other editor, which raises
        /// the same handler again.
        /// </summary>
        private bool _LockCheckedChanged = false;

        #endregion


        public UCFilterPeriods()
        {
            InitializeComponent();
            if(ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Mode2)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { buttonShow });
            }
            
            if (IsVisibleButtonShow == false)
            {
                buttonShow.Visible = false;
                buttonShow.IsAccessible = false;
            }
        }


        private void UCFilterPeriods_Load(object sender, EventArgs e)
        {
            // Handlers are detached so that filling the editors and combos from saved values
            // writes nothing back to config and triggers no refresh during load.
            ByPeriod.CheckedChanged -= Editor_CheckedChanged;
            ByDate.CheckedChanged -= Editor_CheckedChanged;
            cbYear.ValueChanged -= Period_ValueChanged;
            cbMon.ValueChanged -= Period_ValueChanged;
            toDate.ValueChanged -= fromDate_ValueChanged;
            fromDate.ValueChanged -= fromDate_ValueChanged;
            string temp;
            // Each saved date falls back to DateTime.Now when it is missing or Convert.ToDateTime
            // cannot parse it in the current culture.
            if (GetConfigValue(SETK_PERIOD_FROM, out temp))
            {
                try
                {
                    fromDate.Value = DT_FROM = Convert.ToDateTime(temp);
                }
                catch { fromDate.Value = DT_FROM = DateTime.Now; }
            }
            else
                fromDate.Value = DT_FROM = DateTime.Now;
            if (GetConfigValue(SETK_PERIOD_TO, out temp))
            {
                try
                {
                    toDate.Value = DT_TO = Convert.ToDateTime(temp);
                }
                catch { toDate.Value = DT_TO = DateTime.Now; }
            }
            else
                toDate.Value = DT_TO = DateTime.Now;
            if (GetConfigValue(SETK_PERIOD_PER, out temp))
            {
                try
                {
                    DT_Period = Convert.ToDateTime(temp);
                }
                catch { DT_Period = DateTime.Now; }
            }
            else DT_Period = DateTime.Now;

            // Only a stored value equal to Month's name gives Month; anything else, or no value,
            // gives Year.
            if (GetConfigValue(SETK_PERIOD_TYPE, out temp))
            {
                if (ZvitInterface.EPeriodType.Month.ToString() == temp)
                    perType = ZvitInterface.EPeriodType.Month;
                else perType = ZvitInterface.EPeriodType.Year;
            }
            else perType = ZvitInterface.EPeriodType.Year;

            // The combos are populated only at run time, not in the designer.
            if (!DesignMode)
            {
                PerCombo.InitMonthCombo(DT_Period, perType, cbMon, new List<ZvitInterface.EPeriodType>() { ZvitInterface.EPeriodType.Year, ZvitInterface.EPeriodType.Month });
                PerCombo.InitYearCombo(DT_Period, cbYear);
            }
            // Handlers are reattached before the mode is set, so checking an editor runs
            // Editor_CheckedChanged, which sets checkPeriod, enables the matching editors and may
            // refresh.
            toDate.ValueChanged += fromDate_ValueChanged;
            fromDate.ValueChanged += fromDate_ValueChanged;
            cbYear.ValueChanged += Period_ValueChanged;
            cbMon.ValueChanged += Period_ValueChanged;
            ByPeriod.CheckedChanged += Editor_CheckedChanged;
            ByDate.CheckedChanged += Editor_CheckedChanged;
            // A saved "True" selects period mode; "False" or a missing key selects date-range
            // mode.
            if (GetConfigValue(SETK_PERIOD_CHECK, out temp))
            {
                if (Convert.ToBoolean(temp))
                    ByPeriod.Checked = true;
                else ByDate.Checked = true;
            }
            else
                ByDate.Checked = true;
        }



        /// <summary>
        /// Reads only when saving is allowed, a parent form exists and that form has an active
        /// control. Any exception from the config lookup is swallowed and treated as not found.
        /// Returns true only for a non-null stored value.
        /// </summary>
        private bool GetConfigValue(string paramName, out string sValue)
        {
            sValue = null;
            if (NoSaveConfig == false) if (ParentForm != null) if (ParentForm.ActiveControl != null)
                    {
                        try
                        {
                            Dictionary<string, string> config = ZvitClientInterface.UserConfig.GetConfig(string.Format("{0}.{1}", ParentForm.ActiveControl, GetType().Name));
                            if (config.ContainsKey(paramName))
                                sValue = config[paramName];
                        }
                        catch { }
                    }
            return sValue != null;
        }
        /// <summary>
        /// Adds or overwrites the key, then saves the whole dictionary under the same key that
        /// GetConfigValue reads. These lines have no ParentForm null checks; the catch swallows
        /// whatever they throw, in which case nothing is saved.
        /// </summary>
        private void SetConfigValue(string paramName, string value)
        {
            if (mIsNoSaveConfig) return;
            try
            {
                Dictionary<string, string> config =
                    ZvitClientInterface.UserConfig.GetConfig(ParentForm.ActiveControl.ToString() + "." + GetType().Name);
                if (config.ContainsKey(paramName) == false)
                    config.Add(paramName, value);
                else
                    config[paramName] = value;
                ZvitClientInterface.UserConfig.SaveConfig(ParentForm.ActiveControl.ToString() + "." + GetType().Name, config);
            }
            catch { }
        }

        private void Editor_CheckedChanged(object sender, EventArgs e)
        {
            if (_LockCheckedChanged) return;
            try
            {
                _LockCheckedChanged = true;
                var editor = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                bool isByPeriodSwitch = (editor == ByPeriod);
                bool isByDateSwitch = (editor == ByDate);
                if (isByPeriodSwitch || isByDateSwitch)
                {
                    // Unchecking the active editor re-checks it, so one mode always stays
                    // selected; the mode is unchanged, so no switch or refresh follows.
                    if (isByPeriodSwitch)
                    {
                        if (ByPeriod.Checked)
                        {
                            ByDate.Checked = false;
                            checkPeriod = true;
                            SwitchToByPeriod();
                        }
                        else
                        {
                            ByPeriod.Checked = true;
                            checkPeriod = true;
                        }
                    }
                    else
                    {
                        if (ByDate.Checked)
                        {
                            ByPeriod.Checked = false;
                            checkPeriod = false;
                            SwitchToByDate();
                        }
                        else
                        {
                            ByDate.Checked = true;
                            checkPeriod = false;
                        }
                    }
                }
            }
            finally
            {
                _LockCheckedChanged = false;
            }
        }

        /// <summary>
        /// Period mode: combos on, date editors off, then possibly refresh.
        /// </summary>
        private void SwitchToByPeriod()
        {
            cbMon.Enabled = true;
            cbYear.Enabled = true;
            fromDate.Enabled = false;
            toDate.Enabled = false;

            invokeRefresh();
        }

        private void SwitchToByDate()
        {
            cbMon.Enabled = false;
            cbYear.Enabled = false;
            fromDate.Enabled = true;
            toDate.Enabled = true;

            invokeRefresh();
        }

        /// <summary>
        /// A combo change rebuilds DT_Period as the first day of the chosen year or month. It is
        /// not saved here; RefreshView saves it.
        /// </summary>
        private void Period_ValueChanged(object sender, EventArgs e)
        {
            var editor = sender as Infragistics.Win.UltraWinEditors.UltraComboEditor;
            bool isMonthSwitch = (editor == cbMon);
            bool isYearSwitch = (editor == cbYear);
            if (isYearSwitch || isMonthSwitch)
            {
                DateTime dtTemp;
                if (isYearSwitch)
                {
                    int year;
                    // Text that is not an integer falls back to the current year. For a month, the
                    // previous month of DT_Period is kept.
                    if (int.TryParse(editor.Text, out year))
                    {
                        if (perType == ZvitInterface.EPeriodType.Year)
                            dtTemp = new DateTime(int.Parse(editor.Text), 1, 1);
                        else
                            dtTemp = new DateTime(int.Parse(editor.Text), DT_Period.Month, 1);
                    }
                    else
                    {
                        if (perType == ZvitInterface.EPeriodType.Year)
                            dtTemp = new DateTime(DateTime.Today.Year, 1, 1);
                        else
                            dtTemp = new DateTime(DateTime.Today.Year, DT_Period.Month, 1);
                    }
                }
                else
                {
                    // Month-combo items carry PeriodInfo, so choosing an item also changes perType
                    // between a whole year and a given month.
                    var per = (ZvitInterface.PeriodInfo)editor.SelectedItem.DataValue;
                    perType = per.PerType;
                    if (perType == ZvitInterface.EPeriodType.Year)
                        dtTemp = new DateTime(DT_Period.Year, 1, 1);
                    else
                        dtTemp = new DateTime(DT_Period.Year, (int)per.PerMonth, 1);
                }
                DT_Period = dtTemp;
                invokeRefresh();
            }
        }

        private void buttonShow_Click(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void fromDate_ValueChanged(object sender, EventArgs e)
        {
            var editor = sender as Infragistics.Win.UltraWinEditors.UltraDateTimeEditor;
            bool isDateFrom = (editor == fromDate);
            bool isDateTo = (editor == toDate);
            // While an editor is in edit mode and its text doesn't yet look like dd.dd.dddd
            // (mid-typing), the change is ignored.
            string pattern = @"\d{2}\.\d{2}\.\d{4}";
            if (isDateFrom || isDateTo)
            {
                if (isDateFrom)
                {
                    if ((fromDate.IsInEditMode && !System.Text.RegularExpressions.Regex.IsMatch(fromDate.Editor.CurrentEditText.Trim(), pattern)))
                        return;
                    DT_FROM = fromDate.DateTime;
                    // Keeps from ≤ to: a from date past DT_TO pulls DT_TO up to it and saves it.
                    // This is skipped when DT_TO is not above the editor's MinDate.
                    if (DT_FROM > DT_TO && DT_TO > toDate.MinDate)
                    {
                        toDate.DateTime = DT_TO = DT_FROM;
                        SetConfigValue(SETK_PERIOD_TO, DT_TO.ToString("dd.MM.yyyy"));
                    }
                    SetConfigValue(SETK_PERIOD_FROM, DT_FROM.ToString("dd.MM.yyyy"));
                }
                else
                {
                    if ((toDate.Editor.IsInEditMode && !System.Text.RegularExpressions.Regex.IsMatch(toDate.Editor.CurrentEditText.Trim(), pattern)))
                        return;
                    DT_TO = toDate.DateTime;
                    // Mirror rule: a to date before DT_FROM pulls DT_FROM down to it, unless
                    // DT_FROM is not above fromDate's MinDate.
                    if (DT_TO < DT_FROM && DT_FROM > fromDate.MinDate)
                    {
                        fromDate.DateTime = DT_FROM = DT_TO;
                        SetConfigValue(SETK_PERIOD_FROM, DT_FROM.ToString("dd.MM.yyyy"));
                    }
                    SetConfigValue(SETK_PERIOD_TO, DT_TO.ToString("dd.MM.yyyy"));
                }
                invokeRefresh();
            }
        }

        private void UCFilterPeriods_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes immediately only when the Show button is hidden; otherwise the button click
        /// triggers RefreshView.
        /// </summary>
        public void invokeRefresh()
        {
            if (IsVisibleButtonShow == false)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// Saves the period, type and mode, then notifies subscribers. DT_FROM and DT_TO were
        /// already saved by the date handler.
        /// </summary>
        public void RefreshView()
        {
            SetConfigValue(SETK_PERIOD_PER, DT_Period.ToString("dd.MM.yyyy"));
            SetConfigValue(SETK_PERIOD_TYPE, perType.ToString());
            SetConfigValue(SETK_PERIOD_CHECK, ByPeriod.Checked.ToString());
            InvokeFilterReriodsFieldValueChanged();
        }
    }
}
