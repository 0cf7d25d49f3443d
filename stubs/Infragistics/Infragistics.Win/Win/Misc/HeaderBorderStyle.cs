// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.HeaderBorderStyle): only the members the project calls.
namespace Infragistics.Win.Misc
{
    public enum HeaderBorderStyle
    {
        None,
    }
}
