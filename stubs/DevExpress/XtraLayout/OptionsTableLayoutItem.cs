// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
namespace DevExpress.XtraLayout
{
    /// <summary>The cell of a table layout group an item stands in.</summary>
    public class OptionsTableLayoutItem
    {
        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }
    }
}
