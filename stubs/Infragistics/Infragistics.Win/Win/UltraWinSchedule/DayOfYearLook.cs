// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.DayOfYearLook): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public class DayOfYearLook
    {
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
