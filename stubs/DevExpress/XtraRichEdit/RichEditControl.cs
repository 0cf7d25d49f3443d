// A stand-in for the DevExpress library (DevExpress.XtraRichEdit): only what the suite calls.
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    /// <summary>A rich-text editor: loads RTF or text into a RichTextBox, its font taken from Appearance.Text.</summary>
    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Appearance.Text.Changed += (sender, e) =>
            {
                if (Appearance.Text.Options.UseFont)
                    Font = Appearance.Text.Font;
            };
        }

        public RichEditAppearance Appearance { get; } = new RichEditAppearance();

        public RichEditControlOptions Options { get; } = new RichEditControlOptions();

        public RichEditViewType ActiveViewType { get; set; }

        public DocumentLayoutUnit LayoutUnit { get; set; }

        public void LoadDocument(byte[] data, DocumentFormat format)
        {
            if (format == DocumentFormat.Rtf)
                Rtf = Encoding.Default.GetString(data);
            else
                Text = RichEditDocumentServer.ReadText(data);
        }
    }
}
