// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.SpinButtonItem): only the members the project calls.
namespace Infragistics.Win.UltraWinEditors
{
    public enum SpinButtonItem
    {
        Decrement,
        Increment,
        NextItem,
        PreviousItem,
    }
}
