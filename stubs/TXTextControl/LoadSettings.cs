// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    public class LoadSettings
    {
        public bool LoadHypertextLinks { get; set; } = true;

        public bool LoadSubTextParts { get; set; } = true;

        public bool ValidateFormat { get; set; }

        public bool ApplicationFieldFormat { get; set; }

        public string DocumentTitle { get; set; }
    }
}
