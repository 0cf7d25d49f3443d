// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.GroupBoxHeaderPosition): only the members the project calls.
namespace Infragistics.Win.Misc
{
    public enum GroupBoxHeaderPosition
    {
        BottomCenter,
        LeftOnBorder,
        Right,
        RightOnBorder,
    }
}
