// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.AppointmentUIElement): only the members the project calls.
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>The drawn part of a day view that shows one appointment (its Context is the Appointment).</summary>
    public class AppointmentUIElement : UIElement
    {
        public AppointmentUIElement(UIElement parent) : base(parent) { }
    }
}
