// Stand-in for the Infragistics control suite (Infragistics.Win.TextFlowDirection): only the members the project calls.
namespace Infragistics.Win
{
    public enum TextFlowDirection
    {
        Horizontal,
        Vertical,
    }
}
