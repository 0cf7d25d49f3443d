// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>A page of the document. Number and Start count from 1.</summary>
    public class Page
    {
        internal Page(int number, int start, int length, int section, System.Drawing.Rectangle bounds, System.Drawing.Rectangle textBounds)
        {
            Number = number;
            Start = start;
            Length = length;
            Section = section;
            Bounds = bounds;
            TextBounds = textBounds;
        }

        /// <summary>The number of the section the page belongs to.</summary>
        public int Section { get; private set; }

        /// <summary>The page's place in the document, in twips, pages one under another.</summary>
        public System.Drawing.Rectangle Bounds { get; private set; }

        /// <summary>The text area of the page, within its margins.</summary>
        public System.Drawing.Rectangle TextBounds { get; private set; }

        public int Number { get; private set; }

        public int Start { get; private set; }

        public int Length { get; private set; }
    }
}
