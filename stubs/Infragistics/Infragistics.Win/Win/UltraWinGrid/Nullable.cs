// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.Nullable): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum Nullable
    {
        Automatic,
        Null,
        Nothing,
        Disallow,
        EmptyString,
    }
}
