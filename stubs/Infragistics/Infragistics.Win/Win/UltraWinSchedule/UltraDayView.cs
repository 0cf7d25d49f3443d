// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.UltraDayView): only the members the project calls.
using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>A view of the active day.</summary>
    public class UltraDayView : UltraScheduleControlBase
    {
    }
}
