// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>A page's width and height, in the control's page unit.</summary>
    public class PageSize
    {
        public PageSize(double width, double height) { Width = width; Height = height; }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
