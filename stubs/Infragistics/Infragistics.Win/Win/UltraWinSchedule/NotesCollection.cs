// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.NotesCollection): only the members the project calls.
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>The calendar's notes.</summary>
    public class NotesCollection : List<Note>
    {
        /// <summary>Adds a note on the date and returns it.</summary>
        public Note Add(DateTime date, string description)
        {
            Note note = new Note(date, description);
            Add(note);
            return note;
        }
    }
}
