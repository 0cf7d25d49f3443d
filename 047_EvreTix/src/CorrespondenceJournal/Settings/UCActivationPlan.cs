/*
 * Lets the user pick days of the month on a hand-drawn 6×6 grid and, optionally, a daily time
 * window. Clicks on the grid are mapped back to day numbers and kept in _SelectedDays, and the
 * paint handler draws those days as green circles. The days check box enables the grid. It then
 * cascades into the hours handler, which enables the two time editors and fills in default times.
 * The public properties return null unless the matching check boxes are on; IndependentHours lets
 * the time window stand without any days. User edits raise Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public partial class UCActivationPlan : UserControl
    {
        #region Private fileds and properties

        /// <summary>
        /// Признак блокировки обновления
        /// </summary>
        private bool _LockUpdate = false;
        /// <summary>
        /// Выбранные дни месяца
        /// </summary>
        private List<int> _SelectedDays = new List<int>();

        #endregion

        #region Public properties

        /// <summary>
        /// Выбранные дни месяца
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List<int> SelectedDays
        {
            // Returns null when the days box is off or no day is picked, so callers never receive
            // an empty list; otherwise it hands out the internal list itself.
            get
            {
                if (!uceDays.Checked)
                    return null;
                if (_SelectedDays.Count == 0)
                    return null;
                return _SelectedDays;
            }
            set
            {
                // A null value resets to a fresh empty list. A non-null list is stored by
                // reference, so later clicks add to and remove from the caller's own list.
                if (value == null)
                    _SelectedDays = new List<int>();
                else
                    _SelectedDays = value;
                // The check state follows the list, and the handler is invoked directly so the
                // grid and hour editors are re-enabled or disabled for the new list.
                uceDays.Checked = _SelectedDays.Count > 0;
                uceDays_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Признак независимого включения интервала
        /// </summary>
        public bool IndependentHours
        {
            // When true, the hour editors stay usable and the time getters return values even with
            // no days selected.
            get;
            set;
        }
        /// <summary>
        /// Время начала интервала активации
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime? ActivationStartTime
        {
            get
            {
                // Null unless days are active (or hours are independent), the hours box is on and
                // the editor holds a value. Example: IndependentHours false, days box checked but
                // nothing picked makes SelectedDays null, so this returns null.
                if (((!uceDays.Checked || SelectedDays == null) && !IndependentHours) || !uceActivationHours.Checked || udteStart.Value == null)
                    return null;
                return udteStart.DateTime;
            }
            set
            {
                // Clearing the start leaves the hours box on only if an end time is still set.
                if (value == null)
                {
                    uceActivationHours.Checked = udteEnd.Value != null;
                    udteStart.Value = null;
                }
                else
                {
                    uceActivationHours.Checked = true;
                    udteStart.DateTime = value.Value;
                }
            }
        }
        /// <summary>
        /// Время окончания интервала активации
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime? AvtivationEndTime
        {
            get
            {
                if (((!uceDays.Checked || SelectedDays == null) && !IndependentHours) || !uceActivationHours.Checked || udteEnd.Value == null)
                    return null;
                return udteEnd.DateTime;
            }
            set
            {
                // Mirrors the start setter: clearing the end keeps hours on only if a start time
                // remains.
                if (value == null)
                {
                    uceActivationHours.Checked = udteStart.Value != null;
                    udteEnd.Value = null;
                }
                else
                {
                    uceActivationHours.Checked = true;
                    udteEnd.Value = value.Value;
                }
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Событие изменения данных
        /// </summary>
        public event MethodInvoker Changed;
        /// <summary>
        /// Событие переключения активности дней
        /// выбора дней активации
        /// </summary>
        private void uceDays_CheckedChanged(object sender, EventArgs e)
        {
            // Without IndependentHours, hours can only be switched on when the days box is on and
            // at least one day is picked. The hours handler then resyncs the time editors.
            uPanelDays.Enabled = uceDays.Checked;
            if (!IndependentHours)
                uceActivationHours.Enabled = _SelectedDays.Count > 0 && uceDays.Checked;
            uceActivationHours_CheckedChanged(null, null);

            if (Changed != null)
                Changed();
        }
        /// <summary>
        /// Обработка отрисовки содержимого панели дней месяца
        /// </summary>
        private void uPanelDays_PaintClient(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            g.FillRectangle(uceDays.Checked ? Brushes.White : Brushes.LightGray, uPanelDays.ClientRectangle);
            // Cells come from integer division of the client area, so leftover pixels fall to the
            // right and bottom edges.
            int dayWidth = uPanelDays.ClientArea.Width / 6;
            int dayHeight = uPanelDays.ClientArea.Height / 6;
            for (int i = 1; i <= 5; i++)
                g.DrawLine(Pens.Black, 0, i * dayHeight, uPanelDays.Width, i * dayHeight);
            for (int i = 1; i <= 5; i++)
                g.DrawLine(Pens.Black, i * dayWidth, 0, i * dayWidth, uPanelDays.Height);
            using (var font = new Font("Arial", 8))
                for (int i = 1; i <= 31; i++)
                {
                    // Day i sits in row (i-1)/6 and column (i-1)%6; day 31 lands at row 5, column
                    // 0, alone in the last row.
                    var y = (i - 1) / 6;
                    var x = (i - 1) % 6;
                    if (uceDays.Checked && _SelectedDays.Contains(i))
                        g.FillEllipse(Brushes.LightGreen, new Rectangle(new Point(x * dayWidth + 2, y * dayHeight + 2), new Size(dayWidth - 4, dayHeight - 4)));
                    string dayStr = i.ToString();
                    var size = g.MeasureString(dayStr, font);
                    // Centres the number by halving the spare space in the cell on each axis.
                    var paint = new Point(x * dayWidth + ((int)(dayWidth - size.Width)) / 2, y * dayHeight + ((int)(dayHeight - size.Height)) / 2);
                    g.DrawString(dayStr, font, Brushes.DarkBlue, paint);
                }
        }
        /// <summary>
        /// Обработка нажатия на день
        /// </summary>
        private void uPanelDays_MouseClickClient(object sender, MouseEventArgs e)
        {
            if (!uceDays.Checked)
                return;
            int dayWidth = uPanelDays.ClientArea.Width / 6;
            int dayHeight = uPanelDays.ClientArea.Height / 6;
            // Inverse of the paint layout. The column is clamped to 5 so clicks in the leftover
            // right strip hit the last column; rows are not clamped. Example: 38×32 cells, a click
            // at (80,170) gives column 2, row 5, day 33, which is ignored.
            int day = Math.Min(e.X / dayWidth, 5) + (e.Y / dayHeight) * 6 + 1;
            if (day > 31)
                return;
            if (_SelectedDays.Contains(day))
            {
                _SelectedDays.Remove(day);
                // Removing the last day without IndependentHours turns hours off and disables the
                // time editors.
                if (uceActivationHours.Checked && _SelectedDays.Count == 0 && !IndependentHours)
                {
                    uceActivationHours.Checked = false;
                    uceActivationHours_CheckedChanged(null, null);
                }
            }
            else
                _SelectedDays.Add(day);
            uceActivationHours.Enabled = _SelectedDays.Count > 0 || IndependentHours;
            // Repaints at once so the circle for the toggled day appears or disappears.
            this.uPanelDays.Refresh();
            if (Changed != null)
                Changed();
        }
        /// <summary>
        /// Обработка изменения дат
        /// </summary>
        private void udteDate_ValueChanged(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed();
        }
        /// <summary>
        /// Включение интервала активации
        /// </summary>
        private void uceActivationHours_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While the lock is set, the Leave handlers return early, so focus changes caused
                // by enabling or disabling the editors don't trigger interval correction.
                _LockUpdate = true;
                udteEnd.Enabled = uceActivationHours.Checked;
                udteStart.Enabled = uceActivationHours.Checked;
                if (uceActivationHours.Checked)
                {
                    // Empty editors default to midnight and 23:59 today, a whole-day window.
                    if (udteStart.Value == null)
                        udteStart.DateTime = DateTime.Today;
                    if (udteEnd.Value == null)
                        udteEnd.DateTime = DateTime.Today.Add(new TimeSpan(23, 59, 0));
                }
            }
            finally
            {
                // Released in finally so an exception cannot leave the Leave handlers permanently
                // blocked.
                _LockUpdate = false;
            }
            if (Changed != null)
                Changed();
        }
        /// <summary>
        /// Окончание редактирования времени старта интервала активации
        /// </summary>
        private void uneHourStart_Leave(object sender, EventArgs e)
        {
            if (_LockUpdate)
                return;
            CheckIntervals(true);
            if (Changed != null)
                Changed();
        }
        /// <summary>
        /// Окончание редактирования времени окончания интервал активации
        /// </summary>
        private void uneHourEnd_Leave(object sender, EventArgs e)
        {
            if (_LockUpdate)
                return;
            CheckIntervals(false);
            if (Changed != null)
                Changed();
        }
        /// <summary>
        /// Корректировка времени, что это было корректное использование
        /// </summary>
        /// <param name="start">true-корректируется время старта активации</param>
        private void CheckIntervals(bool start)
        {
            // && binds tighter than ||, so an empty end is always reset to 23:59. After a start
            // edit, an end earlier in the day is reset too. Only TimeOfDay is compared. Example:
            // start 10:00, end 09:00 gives an end of 23:59.
            if (start && udteStart.Value != null && udteEnd.Value != null && udteEnd.DateTime.TimeOfDay < udteStart.DateTime.TimeOfDay || udteEnd.Value == null)
                // Не может быть время окончания активности меньше, чем время старта
                udteEnd.Value = DateTime.Today.Add(new TimeSpan(23, 59, 0));
            // After an end edit that falls before the start, the start drops to midnight. Example:
            // start 14:00 and a new end of 08:30 give a start of 00:00.
            if (!start && udteStart.Value != null && udteEnd.Value != null && udteEnd.DateTime.TimeOfDay < udteStart.DateTime.TimeOfDay)
                // Не может быть время старта активности больше, чем время окончания
                udteStart.DateTime = DateTime.Today;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Anchoring stretches the two time editors, so the dash is recentred between them on each
        /// resize. With the designer sizes, start right 110, end left 154 and label width 11 give x
        /// = 110 + (44-11)/2 = 126 and y = 266 + (21-14)/2 = 269.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Расположим метку
            var location = new Point(udteStart.Bounds.Right + (udteEnd.Bounds.Left - udteStart.Bounds.Right - lblR.Width) / 2, 
                udteStart.Location.Y + (udteStart.Height - lblR.Height) / 2);
            lblR.Location = location;
            // Puts the label at the back of the z-order so it cannot cover either editor if they
            // overlap.
            lblR.SendToBack();
        }

        #endregion

        public UCActivationPlan()
        {
            InitializeComponent();
        }
    }
}
