// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.UltraWeekView): only the members the project calls.
using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>A view of the active week.</summary>
    public class UltraWeekView : UltraScheduleControlBase
    {
    }
}
