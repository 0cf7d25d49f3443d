// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.UltraCalendarInfo): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>The calendar's data: the active day, the selection and the days' looks.</summary>
    public class UltraCalendarInfo : Component, ISupportInitialize
    {
        /// <summary>
        /// Keeps the calendar's state in memory: days are made on request and cached by date, and
        /// the active day falls back to today's day.
        /// </summary>
        private readonly Dictionary<DateTime, Day> days = new Dictionary<DateTime, Day>();
        private Day activeDay;

        public UltraCalendarInfo() { }

        public UltraCalendarInfo(IContainer container)
        {
            container.Add(this);
        }

        public FirstDayOfWeek FirstDayOfWeek { get; set; }
        public DateTime MinDate { get; set; } = new DateTime(1900, 1, 1);
        public DateTime MaxDate { get; set; } = new DateTime(2100, 12, 31);
        public string SettingsKey { get; set; }
        public SelectedDateRanges SelectedDateRanges { get; } = new SelectedDateRanges();
        public NotesCollection Notes { get; } = new NotesCollection();
        public DataBindings DataBindingsForOwners { get; } = new DataBindings();
        public DataBindings DataBindingsForAppointments { get; } = new DataBindings();

        public event AfterActiveDayChangedEventHandler AfterActiveDayChanged;
        public event EventHandler AfterSelectedNotesChange;

        /// <summary>The day with focus; setting it raises AfterActiveDayChanged.</summary>
        public Day ActiveDay
        {
            // Read before any set, this creates and caches today's Day.
            get { return activeDay ?? (activeDay = GetDay(DateTime.Today, true)); }
            set
            {
                activeDay = value;
                AfterActiveDayChanged?.Invoke(this, new AfterActiveDayChangedEventArgs(value));
            }
        }

        public Day GetDay(DateTime date, bool create)
        {
            Day day;
            if (!days.TryGetValue(date.Date, out day) && create) days[date.Date] = day = new Day(date, this);
            return day;
        }

        public void BeginInit() { }
        public void EndInit() { }

        public List<Note> SelectedNotes { get; } = new List<Note>();
    }
}
