// A stand-in for the DevExpress library (DevExpress.XtraRichEdit): only what the suite calls.
namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType
    {
        PrintLayout,
        Draft,
        Simple
    }
}
