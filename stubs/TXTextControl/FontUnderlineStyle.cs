// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    public enum FontUnderlineStyle
    {
        None,
        Single,
        Double,
        Dotted,
        WordsOnly,
        ThickSingle,
        HairlineAA
    }
}
