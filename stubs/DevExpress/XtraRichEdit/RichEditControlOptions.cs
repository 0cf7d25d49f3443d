// A stand-in for the DevExpress library (DevExpress.XtraRichEdit): only what the suite calls.
namespace DevExpress.XtraRichEdit
{
    /// <summary>The options of a rich-edit control.</summary>
    public class RichEditControlOptions
    {
        public DocumentSaveOptions DocumentSaveOptions { get; } = new DocumentSaveOptions();
    }
}
