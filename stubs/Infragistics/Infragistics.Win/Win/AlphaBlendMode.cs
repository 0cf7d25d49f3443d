// Stand-in for the Infragistics control suite (Infragistics.Win.AlphaBlendMode): only the members the project calls.
namespace Infragistics.Win
{
    public enum AlphaBlendMode
    {
        Disabled,
        Standard,
        Optimized,
    }
}
