// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    [System.Flags]
    public enum FilterOperatorDropDownItems
    {
        All = 1,
        Comparison = 2,
        Equals = 4,
        NotEquals = 8,
        None = 0,
        Like = 32,
        NotLike = 64,
        DoesNotContain = 128,
        GreaterThan = 256,
        Contains = 512,
        LessThanOrEqualTo = 1024,
        GreaterThanOrEqualTo = 2048,
        LessThan = 4096,
        StartsWith = 8192,
        DoesNotStartWith = 16384,
        DoesNotEndWith = 32768,
        EndsWith = 65536,
        Match = 131072,
        DoesNotMatch = 262144,
    }
}
