// Stand-in for the Infragistics control suite (Infragistics.Win.VAlign): only the members the project calls.
namespace Infragistics.Win
{
    public enum VAlign
    {
        Default,
        Bottom,
        Middle,
        Top,
    }
}
