// Stand-in for the Infragistics control suite (Infragistics.Win.UIElementBorderStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum UIElementBorderStyle
    {
        Default,
        Dotted,
        Etched,
        FixedSingle,
        FixedSolid,
        Inset,
        InsetSoft,
        None,
        Raised,
        RaisedSoft,
        Rounded1,
        Rounded1Etched,
        Rounded3,
        Rounded4,
        Rounded4Thick,
        Solid,
        SolidAutoErase,
        TwoColor,
    }
}
