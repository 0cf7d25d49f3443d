// Stand-in for the Infragistics control suite (Infragistics.Win.ConversionDirection): only the members the project calls.
namespace Infragistics.Win
{
    public enum ConversionDirection
    {
        ToEditor,
        EditorToOwner,
        OwnerToEditor,
        EditorToDisplay,
        DisplayToEditor,
    }
}
