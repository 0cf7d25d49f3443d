// Stand-in for the Infragistics control suite (Infragistics.Win.ItemCheckArea): only the members the project calls.
namespace Infragistics.Win
{
    public enum ItemCheckArea
    {
        Item,
    }
}
