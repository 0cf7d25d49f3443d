// Stand-in for the Infragistics control suite (Infragistics.Win.DrawPhase): only the members the project calls.
namespace Infragistics.Win
{
    public enum DrawPhase
    {
        BeforeDrawElement,
        BeforeDrawText,
        None,
    }
}
