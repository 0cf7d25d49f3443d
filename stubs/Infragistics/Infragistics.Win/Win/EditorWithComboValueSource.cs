// Stand-in for the Infragistics control suite (Infragistics.Win.EditorWithComboValueSource): only the members the project calls.
namespace Infragistics.Win
{
    public enum EditorWithComboValueSource
    {
        CheckedItems,
    }
}
