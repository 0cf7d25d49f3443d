// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.GroupBoxVerticalTextOrientation): only the members the project calls.
namespace Infragistics.Win.Misc
{
    public enum GroupBoxVerticalTextOrientation
    {
        VerticalFacingLeft,
    }
}
