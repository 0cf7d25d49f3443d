// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;

namespace TXTextControl
{
    [Flags]
    public enum HeaderFooterType
    {
        Header = 1,
        Footer = 2,
        FirstPageHeader = 4,
        FirstPageFooter = 8,
        HeaderFirst = 4,
        FooterFirst = 8,
        All = 15
    }
}
