// Stand-in for the Infragistics control suite (Infragistics.Win.BackHatchStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum BackHatchStyle
    {
        None,
    }
}
