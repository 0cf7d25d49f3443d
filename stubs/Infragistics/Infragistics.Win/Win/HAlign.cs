// Stand-in for the Infragistics control suite (Infragistics.Win.HAlign): only the members the project calls.
namespace Infragistics.Win
{
    public enum HAlign
    {
        Default,
        Center,
        Left,
        Right,
    }
}
