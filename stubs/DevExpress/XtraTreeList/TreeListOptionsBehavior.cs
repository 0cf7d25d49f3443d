// A stand-in for the DevExpress library (DevExpress.XtraTreeList): only what the suite calls.
namespace DevExpress.XtraTreeList
{
    /// <summary>How a tree list behaves: whether checking a node checks its children, and whether cells are edited.</summary>
    public class TreeListOptionsBehavior
    {
        public bool AllowRecursiveNodeChecking { get; set; }

        public bool Editable { get; set; } = true;

        public bool PopulateServiceColumns { get; set; }

        public bool ReadOnly { get; set; }
    }
}
