// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
namespace DevExpress.XtraLayout
{
    /// <summary>A layout cell left empty.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem()
        {
            TextVisible = false;
        }
    }
}
