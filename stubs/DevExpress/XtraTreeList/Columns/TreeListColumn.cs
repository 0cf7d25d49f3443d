// A stand-in for the DevExpress library (DevExpress.XtraTreeList.Columns): only what the suite calls.
namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list: its caption, the field it shows and its place.</summary>
    public class TreeListColumn
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }
}
