// Stand-in for the Infragistics control suite (Infragistics.Win.AutoCompleteMode): only the members the project calls.
namespace Infragistics.Win
{
    public enum AutoCompleteMode
    {
        Append,
        None,
        Suggest,
        SuggestAppend,
    }
}
