// A stand-in for the DevExpress library (DevExpress.XtraTreeList.Columns): only what the suite calls.
namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A band over columns of a tree list.</summary>
    public class TreeListBand
    {
        public string Name { get; set; }

        public string Caption { get; set; }
    }
}
