// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.CollapseUIType): only the members the project calls.
namespace Infragistics.Win.Misc
{
    public enum CollapseUIType
    {
        CloseButton,
        None,
    }
}
