// A stand-in for the DevExpress library (DevExpress.XtraPrinting): only what the suite calls.
namespace DevExpress.XtraPrinting
{
    /// <summary>The document information written into an exported PDF.</summary>
    public class PdfDocumentOptions
    {
        public string Author { get; set; }
    }
}
