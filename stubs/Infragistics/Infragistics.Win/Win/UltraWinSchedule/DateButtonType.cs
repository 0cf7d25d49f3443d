// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.DateButtonType): only the members the project calls.
namespace Infragistics.Win.UltraWinSchedule
{
    public enum DateButtonType
    {
        Day,
        Week,
        Month,
        Year,
        Today,
        None,
    }
}
