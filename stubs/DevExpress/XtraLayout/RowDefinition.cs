// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    /// <summary>A row of a table layout group: a fixed height, a percent of what is left, or the height of its items.</summary>
    public class RowDefinition
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;

        public double Height { get; set; } = 100;
    }
}
