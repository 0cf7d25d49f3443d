// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.WeekView): only the members the project calls.
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public static class WeekView
    {
        /// <summary>The drawn part of a week view that shows one appointment (its Context is the Appointment).</summary>
        public class AppointmentUIElement : UIElement
        {
            public AppointmentUIElement(UIElement parent) : base(parent) { }
        }
    }
}
