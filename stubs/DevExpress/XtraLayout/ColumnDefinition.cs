// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    /// <summary>A column of a table layout group: a fixed width, a percent of what is left, or the width of its items.</summary>
    public class ColumnDefinition
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;

        public double Width { get; set; } = 100;
    }
}
