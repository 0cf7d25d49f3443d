// Stand-in for the Infragistics control suite (Infragistics.Win.HeaderStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum HeaderStyle
    {
        Standard,
        WindowsVista,
        WindowsXPCommand,
        XPThemed,
    }
}
