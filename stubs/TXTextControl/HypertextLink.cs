// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>A link: a field whose text points at a target.</summary>
    public class HypertextLink : TextField
    {
        public HypertextLink(string text, string target) : base(text) { Target = target ?? ""; }

        public string Target { get; set; }
    }
}
