// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Drawing;

namespace TXTextControl
{
    /// <summary>A named place in the document that links point at. Start counts from 1.</summary>
    public class DocumentTarget
    {
        public DocumentTarget(string targetName) { TargetName = targetName ?? ""; }

        public int ID { get; set; }

        public string TargetName { get; set; }

        public int Start { get; internal set; }

        public bool Deleteable { get; set; } = true;

        public Rectangle Bounds { get; internal set; }
    }
}
