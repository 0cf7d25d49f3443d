// A stand-in for the DevExpress library (DevExpress.XtraTreeList): only what the suite calls.
namespace DevExpress.XtraTreeList
{
    /// <summary>How a tree list shows the focused row and cell.</summary>
    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }
}
