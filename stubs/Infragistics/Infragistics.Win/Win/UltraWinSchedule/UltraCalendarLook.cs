// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.UltraCalendarLook): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>How calendars look.</summary>
    public class UltraCalendarLook : Component, ISupportInitialize
    {
        /// <summary>
        /// Holds look settings only; BeginInit and EndInit do nothing, and nothing here draws.
        /// </summary>
        public UltraCalendarLook() { }

        public UltraCalendarLook(IContainer container)
        {
            container.Add(this);
        }

        public string SettingsKey { get; set; }
        public Appearance DayAppearance { get; set; } = new Appearance();
        public DaysOfYearLook DaysOfYearLook { get; } = new DaysOfYearLook();
        public ViewStyle ViewStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
