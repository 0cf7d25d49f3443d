// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;

namespace TXTextControl
{
    [Flags]
    public enum StreamType
    {
        RichTextFormat = 1,
        HTMLFormat = 2,
        PlainText = 4,
        InternalUnicodeFormat = 8,
        AdobePDF = 16,
        MSWord = 32,
        WordprocessingML = 64,
        All = 127
    }
}
