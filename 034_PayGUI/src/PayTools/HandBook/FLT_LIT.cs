/*
 * Lists six comparison operators, numbered 0 to 5 in declaration order.
 */
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using PayInterface;

namespace PayGUI.PayTools.HandBook
{
    public enum FLT_LIT { EQUAL, MORE, LESS, NOT_EQUAL, MORE_EQUAL, LESS_EQUAL };
}
