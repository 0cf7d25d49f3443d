/*
 * Keeps a period date and period type in static fields, so every instance of this partial control
 * shares the same values.
 */
using System;
using System.Windows.Forms;
using EvreTix;
using ZvitInterface;
using ZvitShared;

namespace ZvitPlusGUI
{
    public partial class UCGalsaRixByPer : ZvitPlusGUI.Doc.GalsaRixPlus, ITabUserControl2, ITabUserControl
    {
        /// <summary>
        /// Evaluated once, when the type is first initialized; first use on any mid-month day
        /// yields day 1 of that month and year.
        /// </summary>
        private static DateTime _PrevPerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        /// <summary>
        /// Being static, this period type is shared by all instances rather than kept per control.
        /// </summary>
        private static ZvitInterface.EPeriodType _PrevPerType = EPeriodType.бНасУай;
    }   // public class UCGalsaRixByPer
}   // namespace ZvitPlusGUI
