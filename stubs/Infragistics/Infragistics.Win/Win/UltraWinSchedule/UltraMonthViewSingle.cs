// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>A month of days; clicking one makes it the calendar info's active day.</summary>
    public class UltraMonthViewSingle : MonthCalendar, ISupportInitialize
    {
        /// <summary>
        /// Builds on the WinForms MonthCalendar limited to one selected day; picking a date
        /// replaces the calendar info's selection with that range and makes its first day active,
        /// while most look settings are only stored.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        private UltraCalendarInfo calendarInfo = new UltraCalendarInfo();

        public UltraMonthViewSingle()
        {
            MaxSelectionCount = 1;
        }

        public UltraCalendarLook CalendarLook { get; set; } = new UltraCalendarLook();
        public WeekendDisplayStyleEnum WeekendDisplayStyle { get; set; }
        public int VisibleWeeks { get; set; }
        public bool ScrollbarVisible { get; set; }
        public OwnerNavigationStyle OwnerNavigationStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool AutoAppointmentDialog { get; set; }

        public UltraCalendarInfo CalendarInfo
        {
            get { return calendarInfo; }
            set { calendarInfo = value ?? new UltraCalendarInfo(); }
        }

        public void ScrollDayIntoView(DateTime date)
        {
            SetDate(date);
        }

        /// <summary>Brings the date into view; the calendar itself is scrolled to it either way.</summary>
        public void ScrollDayIntoView(DateTime date, bool scrollCalendar)
        {
            SetDate(date);
        }

        public void ScrollDayIntoView(Day day)
        {
            SetDate(day.Date);
        }

        protected override void OnDateSelected(DateRangeEventArgs drevent)
        {
            base.OnDateSelected(drevent);
            calendarInfo.SelectedDateRanges.Clear();
            calendarInfo.SelectedDateRanges.Add(new DateRange(drevent.Start, drevent.End));
            calendarInfo.ActiveDay = calendarInfo.GetDay(drevent.Start, true);
        }

        public UIElement UIElement { get { return new UIElement(null) { Rect = ClientRectangle, Control = this, Context = this }; } }
    }
}
