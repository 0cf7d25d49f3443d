using System;
using ZvitInterface;

namespace EvreTix.Blnk
{
    /// <summary>
    /// A report chosen in a selection control: its form, period and classifier.
    /// </summary>
    public class SelectedReport
    {
        public int FormCode;
        public DateTime PerDate;
        public EPeriodType PerType;
        public bool CanDuplicate;
        public int IdClassif;
        public string Charcode;
        public string DocName;
    }
}
