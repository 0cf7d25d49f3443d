// Stand-in for the Infragistics control suite (Infragistics.Win.ItemOrigin): only the members the project calls.
namespace Infragistics.Win
{
    public enum ItemOrigin
    {
        TopLeft,
    }
}
