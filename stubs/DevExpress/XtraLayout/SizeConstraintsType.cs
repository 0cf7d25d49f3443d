// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom,
        SupportHorzAlignment
    }
}
