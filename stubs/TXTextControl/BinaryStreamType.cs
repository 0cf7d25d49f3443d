// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    public enum BinaryStreamType
    {
        InternalUnicodeFormat = 8,
        AdobePDF = 16,
        MSWord = 32,
        WordprocessingML = 64
    }
}
