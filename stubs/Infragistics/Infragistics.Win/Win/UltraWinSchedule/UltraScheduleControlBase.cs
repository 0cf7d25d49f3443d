// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.UltraScheduleControlBase): only the members the project calls.
using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>The base of the schedule views: the calendar info they show.</summary>
    public abstract class UltraScheduleControlBase : Control
    {
        public UltraCalendarInfo CalendarInfo { get; set; } = new UltraCalendarInfo();
        public UltraCalendarLook CalendarLook { get; set; } = new UltraCalendarLook();
        public IUIElementCreationFilter CreationFilter { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }

        public UIElement UIElement { get { return new UIElement(null) { Rect = ClientRectangle, Control = this, Context = this }; } }
    }
}
