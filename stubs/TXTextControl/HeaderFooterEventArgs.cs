// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;

namespace TXTextControl
{
    public class HeaderFooterEventArgs : EventArgs
    {
        public HeaderFooterEventArgs(HeaderFooter headerFooter) { HeaderFooter = headerFooter; }

        public HeaderFooter HeaderFooter { get; private set; }
    }
}
