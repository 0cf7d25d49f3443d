// A stand-in for the DevExpress library (DevExpress.XtraTreeList.Nodes): only what the suite calls.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: its number in the list, its first value as its text, and the tag given when it was appended.</summary>
    public class TreeListNode : TreeNode
    {
        internal TreeListNode(int id, object[] values)
        {
            Id = id;
            Text = values != null && values.Length > 0 ? System.Convert.ToString(values[0]) : string.Empty;
        }

        public int Id { get; }
    }
}
