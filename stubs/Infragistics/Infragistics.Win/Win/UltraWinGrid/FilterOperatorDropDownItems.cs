// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    [System.Flags]
    public enum FilterOperatorDropDownItems
    {
        None = 0,
        All = 1,
        Comparison = 2,
        Equals = 4,
        NotEquals = 8,
        Like = 16,
        NotLike = 32,
        DoesNotContain = 64,
        GreaterThan = 128,
        Contains = 256,
        LessThanOrEqualTo = 512,
        GreaterThanOrEqualTo = 1024,
        LessThan = 2048,
        StartsWith = 4096,
        DoesNotStartWith = 8192,
        DoesNotEndWith = 16384,
        EndsWith = 32768,
        Match = 65536,
        DoesNotMatch = 131072,
    }
}
