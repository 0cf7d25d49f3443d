// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>A part of the document with its own page format, headers and footers. Numbers count from 1.</summary>
    public class Section
    {
        internal Section(TextControl control, int number, int start)
        {
            Number = number;
            Start = start;
            HeadersAndFooters = new HeaderFooterCollection(control);
        }

        public int Number { get; internal set; }

        public int Start { get; internal set; }

        public SectionFormat Format { get; set; } = new SectionFormat();

        public HeaderFooterCollection HeadersAndFooters { get; private set; }
    }
}
