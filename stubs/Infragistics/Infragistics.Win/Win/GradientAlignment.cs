// Stand-in for the Infragistics control suite (Infragistics.Win.GradientAlignment): only the members the project calls.
namespace Infragistics.Win
{
    public enum GradientAlignment
    {
        Element,
    }
}
