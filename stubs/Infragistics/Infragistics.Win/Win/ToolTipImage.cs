// Stand-in for the Infragistics control suite (Infragistics.Win.ToolTipImage): only the members the project calls.
namespace Infragistics.Win
{
    public enum ToolTipImage
    {
        Default,
        Info,
        Warning,
        None,
        Error,
        Question,
    }
}
