namespace MELVILIA.DocEngine
{
    /// <summary>
    /// A data object that defines a line to be drawn on the current canvas
    /// </summary>
    public class Line
    {
        /// <summary>
        /// First and second point X
        /// </summary>
        public float X1, X2;
        /// <summary>
        /// First and second point Y
        /// </summary>
        public float Y1, Y2;
        /// <summary>
        /// Pen width (px)
        /// </summary>
        public float PenWidth;
        /// <summary>
        /// Pen color
        /// </summary>
        public System.Nullable<System.Drawing.Color> Col;
    }
}
