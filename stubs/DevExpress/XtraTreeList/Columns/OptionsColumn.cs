// A stand-in for the DevExpress library (DevExpress.XtraTreeList.Columns): only what the suite calls.
namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>What may be done with a column.</summary>
    public class OptionsColumn
    {
        public bool AllowSort { get; set; } = true;
    }
}
