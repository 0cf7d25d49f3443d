// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.UltraCalendarCombo): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>A date picker with quick date buttons; the designers' BeginInit/EndInit do nothing.</summary>
    public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public List<CalendarCombo.DateButton> DateButtons { get; } = new List<CalendarCombo.DateButton>();
        public Appearance Appearance { get; set; } = new Appearance();
        public int NonAutoSizeHeight { get; set; }
        public bool AllowNull { get; set; }
        public string NullDateLabel { get; set; }
    }
}
