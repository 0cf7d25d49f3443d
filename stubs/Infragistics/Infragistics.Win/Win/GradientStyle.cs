// Stand-in for the Infragistics control suite (Infragistics.Win.GradientStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum GradientStyle
    {
        Elliptical,
        ForwardDiagonal,
        Horizontal,
        None,
        Vertical,
        VerticalBump,
    }
}
