// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.FirstDayOfWeek): only the members the project calls.
namespace Infragistics.Win.UltraWinSchedule
{
    public enum FirstDayOfWeek
    {
        Default,
        Sunday,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
    }
}
