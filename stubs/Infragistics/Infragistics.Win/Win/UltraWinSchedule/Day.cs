// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.Day): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>A day of the calendar.</summary>
    public class Day
    {
        private readonly UltraCalendarInfo info;

        internal Day(DateTime date, UltraCalendarInfo info)
        {
            Date = date.Date;
            this.info = info;
        }

        public DateTime Date { get; private set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool Selected { get; set; }
        public object Tag { get; set; }

        /// <summary>The calendar's notes on this day.</summary>
        public List<Note> Notes
        {
            get { return info.Notes.FindAll(note => note.Date == Date); }
        }
    }
}
