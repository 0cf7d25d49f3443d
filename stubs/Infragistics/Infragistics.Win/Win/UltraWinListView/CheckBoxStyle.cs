// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.CheckBoxStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinListView
{
    public enum CheckBoxStyle
    {
        None,
        CheckBox,
    }
}
