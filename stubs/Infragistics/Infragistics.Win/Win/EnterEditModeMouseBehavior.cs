// Stand-in for the Infragistics control suite (Infragistics.Win.EnterEditModeMouseBehavior): only the members the project calls.
namespace Infragistics.Win
{
    public enum EnterEditModeMouseBehavior
    {
        Default,
        EnterEditMode,
        EnterEditModeAndClick,
        DoNotEnterEditMode,
    }
}
