// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;

namespace TXTextControl
{
    [Flags]
    public enum HeaderFooterActivationStyle
    {
        ActivateDoubleClick = 1,
        ShowBoth = 2,
        NoWarning = 4
    }
}
