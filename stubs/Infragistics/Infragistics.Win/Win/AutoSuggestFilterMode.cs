// Stand-in for the Infragistics control suite (Infragistics.Win.AutoSuggestFilterMode): only the members the project calls.
namespace Infragistics.Win
{
    public enum AutoSuggestFilterMode
    {
        Contains,
        StartsWith,
    }
}
