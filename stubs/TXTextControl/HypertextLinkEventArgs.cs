// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;

namespace TXTextControl
{
    public class HypertextLinkEventArgs : EventArgs
    {
        public HypertextLinkEventArgs(HypertextLink hypertextLink) { HypertextLink = hypertextLink; }

        public HypertextLink HypertextLink { get; private set; }
    }
}
