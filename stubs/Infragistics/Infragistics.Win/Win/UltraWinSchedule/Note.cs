// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.Note): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>A note the calendar shows on a day.</summary>
    public class Note
    {
        internal Note(DateTime date, string description)
        {
            Date = date.Date;
            Description = description;
        }

        public DateTime Date { get; private set; }
        public string Description { get; set; }
        public bool Locked { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
