// A stand-in for the DevExpress library (DevExpress.XtraLayout.Utils): only what the suite calls.
namespace DevExpress.XtraLayout.Utils
{
    /// <summary>The space inside a layout group's edges.</summary>
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }

        public int Right { get; set; }

        public int Top { get; set; }

        public int Bottom { get; set; }
    }
}
