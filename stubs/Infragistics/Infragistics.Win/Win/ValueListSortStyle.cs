// Stand-in for the Infragistics control suite (Infragistics.Win.ValueListSortStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum ValueListSortStyle
    {
        None,
        Ascending,
        Descending,
    }
}
