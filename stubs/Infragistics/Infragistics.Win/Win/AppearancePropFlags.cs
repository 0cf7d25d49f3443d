// Stand-in for the Infragistics control suite (Infragistics.Win.AppearancePropFlags): only the members the project calls.
namespace Infragistics.Win
{
    [System.Flags]
    public enum AppearancePropFlags
    {
        None = 0,
        BackColor = 1,
        ForeColor = 2,
        Image = 4,
        FontData = 8,
        BorderColor = 16,
    }
}
