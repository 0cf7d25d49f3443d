// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.WeekendDisplayStyleEnum): only the members the project calls.
namespace Infragistics.Win.UltraWinSchedule
{
    public enum WeekendDisplayStyleEnum
    {
        Full,
        Compressed,
    }
}
