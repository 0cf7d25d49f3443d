// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;

namespace TXTextControl
{
    public class TextFrameEventArgs : EventArgs
    {
        public TextFrameEventArgs(TextFrame textFrame) { TextFrame = textFrame; }

        public TextFrame TextFrame { get; private set; }
    }
}
