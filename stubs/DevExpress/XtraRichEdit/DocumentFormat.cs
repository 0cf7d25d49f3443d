// A stand-in for the DevExpress library (DevExpress.XtraRichEdit): only what the suite calls.
namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat
    {
        Undefined,
        PlainText,
        Rtf,
        Html,
        OpenXml,
        Doc,
        Mht,
        OpenDocument,
        WordML,
        ePub
    }
}
