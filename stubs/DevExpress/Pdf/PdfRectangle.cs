// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
namespace DevExpress.Pdf
{
    /// <summary>A rectangle of a PDF page in points, its origin at the bottom left.</summary>
    public class PdfRectangle
    {
        public PdfRectangle(double left, double bottom, double right, double top)
        {
            Left = left;
            Bottom = bottom;
            Right = right;
            Top = top;
        }

        public double Left { get; }

        public double Bottom { get; }

        public double Right { get; }

        public double Top { get; }

        public double Width
        {
            get { return Right - Left; }
        }

        public double Height
        {
            get { return Top - Bottom; }
        }
    }
}
