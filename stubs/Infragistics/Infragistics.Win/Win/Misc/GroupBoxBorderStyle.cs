// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.GroupBoxBorderStyle): only the members the project calls.
namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle
    {
        Rectangled,
        RoundedLight,
        None,
    }
}
