using Infragistics.Win.FormattedLinkLabel;

using ZvitInterface;

namespace EvreTix.Doc.DocProps
{
    /// <summary>
    /// The tag of the properties' tab of a document's graphic rendering: the PDF appendix it offers to save, and
    /// the link label that the tab shows it in.
    /// </summary>
    public class SignedDocTabData
    {
        public RtfAppendixe PDFAppendix;
        public UltraFormattedLinkLabel Lbl;
    }
}
