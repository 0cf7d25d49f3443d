// A stand-in for the DevExpress library (DevExpress.XtraTreeList.Nodes): only what the suite calls.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: its number in the list, its cell values, and the tag given when it was appended.</summary>
    public class TreeListNode : TreeNode
    {
        private readonly object[] values;

        internal TreeListNode(int id, object[] values)
        {
            Id = id;
            this.values = values ?? new object[0];
            Text = this.values.Length > 0 ? System.Convert.ToString(this.values[0]) : string.Empty;
        }

        public int Id { get; }

        public TreeListNode ParentNode
        {
            get { return Parent as TreeListNode; }
        }

        public object GetValue(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null;
        }
    }
}
