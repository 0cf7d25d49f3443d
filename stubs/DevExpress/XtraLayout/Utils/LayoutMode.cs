// A stand-in for the DevExpress library (DevExpress.XtraLayout.Utils): only what the suite calls.
namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutMode
    {
        Regular,
        Flow,
        Table
    }
}
