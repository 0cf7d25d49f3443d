// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    public class SectionFormat
    {
        public PageMargins PageMargins { get; set; } = new PageMargins(100, 100, 100, 100);

        public PageSize PageSize { get; set; } = new PageSize(827, 1169);

        public bool Landscape { get; set; }
    }
}
