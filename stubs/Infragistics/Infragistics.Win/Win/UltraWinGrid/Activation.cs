// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.Activation): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation
    {
        AllowEdit,
        ActivateOnly,
        NoEdit,
        Disabled,
    }
}
