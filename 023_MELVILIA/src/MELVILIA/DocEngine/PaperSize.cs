/*
 * Paper dimensions and four margins stored as plain floats; Clone returns a field-by-field copy.
 */
using System;

namespace MELVILIA.DocEngine
{
    public class PaperSize : ICloneable
    {
        public float PaperHeight;
        public float PaperWidth;

        public float MarginTop;
        public float MarginBottom;
        public float MarginLeft;
        public float MarginRight;

        /// <summary>
        /// Every field is a float, so the copy shares nothing with the source.
        /// </summary>
        public object Clone()
        {
            return new PaperSize()
            {
                PaperHeight = this.PaperHeight,
                PaperWidth = this.PaperWidth,
                MarginTop = this.MarginTop,
                MarginBottom = this.MarginBottom,
                MarginLeft = this.MarginLeft,
                MarginRight = this.MarginRight,
            };
        }
    }
}
