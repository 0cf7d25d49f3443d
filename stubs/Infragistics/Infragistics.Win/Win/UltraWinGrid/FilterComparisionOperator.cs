// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterComparisionOperator): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterComparisionOperator
    {
        Equals,
        NotEquals,
        LessThan,
        LessThanOrEqualTo,
        GreaterThan,
        GreaterThanOrEqualTo,
        Like,
        Match,
        NotLike,
        DoesNotMatch,
        StartsWith,
        DoesNotStartWith,
        EndsWith,
        DoesNotEndWith,
        Contains,
        DoesNotContain,
        Custom,
    }
}
