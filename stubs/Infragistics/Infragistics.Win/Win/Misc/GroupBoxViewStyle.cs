// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.GroupBoxViewStyle): only the members the project calls.
namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle
    {
        Office2003,
        VisualStudio2005,
    }
}
