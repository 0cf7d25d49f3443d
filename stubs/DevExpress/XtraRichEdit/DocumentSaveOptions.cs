// A stand-in for the DevExpress library (DevExpress.XtraRichEdit): only what the suite calls.
namespace DevExpress.XtraRichEdit
{
    /// <summary>The format a rich-edit control saves in.</summary>
    public class DocumentSaveOptions
    {
        public DocumentFormat CurrentFormat { get; set; } = DocumentFormat.Rtf;
    }
}
