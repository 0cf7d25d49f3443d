// A stand-in for the DevExpress library (DevExpress.XtraRichEdit.API.Native): only what the suite calls.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A section of a document: its paper and margins.</summary>
    public class Section
    {
        public SectionPage Page { get; } = new SectionPage();

        public SectionMargins Margins { get; } = new SectionMargins();
    }
}
