// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.Appointment): only the members the project calls.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>An entry of the calendar: its start and end, subject, location and description, and what it was made from.</summary>
    public class Appointment
    {
        public Appointment(DateTime startDateTime, DateTime endDateTime)
        {
            StartDateTime = startDateTime;
            EndDateTime = endDateTime;
        }

        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        /// <summary>The data source's item the entry was bound from (null for an entry made by hand).</summary>
        public object BindingListObject { get; set; }
        public object Tag { get; set; }
    }
}
