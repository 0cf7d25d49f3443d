// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.InvalidValueBehavior): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum InvalidValueBehavior
    {
        RevertValue,
    }
}
