using System;
using System.Data.OleDb;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using ZvitShared;
using ZvitInterface;

using ZvitData;

using ZvitClientInterface;

using EvreTix;
using EvreTix.Doc;

namespace ZvitPlusGUI
{
    public partial class UCGalsaRixByPer5 : EvreTix.galsarix.GalsaRixPlus5, ITabUserControl2, ITabUserControl5, ITabUserClose, ISubSysFilter
    {
        /// <summary>
        /// Shared blink state; the draw filter reads On on every paint, so toggling it and
        /// repainting the grid makes the read mark blink.
        /// </summary>
        public class BlinkStage
        {
            public bool On
            {
                get
                {
                    return (_On);
                }
                set
                {
                    _On = value;
                }
            }
            private bool _On = true;

        }

        /// <summary>
        /// Static, so the last chosen period outlives each window instance; starts at the first day
        /// of the current month.
        /// </summary>
        protected static DateTime _PrevPerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        protected static EPeriodType _PrevPerType = EPeriodType.Month;

        private void _DelayTimer_Tick(object sender, EventArgs e)
        {
            // Stop the timer first so the reload runs once per delay rather than repeating on
            // every tick.
            _DelayTimer.Enabled = false;

            this.ReloadRowDetails();
        }
    }
}
