/*
 * Holds the character formatting of an RTF run: four style flags, the font, color and background
 * numbers, and an optional font size that reads as 12 while unset. Reset returns every field to
 * its default. Clone copies every field, including the unset state of the size. CompareTo orders
 * instances over the same fields, so two instances compare as zero exactly when the effective size
 * and all seven other fields agree.
 */
using System;

namespace BRATAVEX.RtfToHtml
{
    public class RtfCharProps : IComparable<RtfCharProps>
    {
        public double FonSize
        {
            get
            {
                // A stored size below 0.001, including zero and any negative value, reads as 12
                // just like an unset one; for example a size set to 0 returns 12.
                if(_FonSize.HasValue == false || _FonSize.Value < 0.001)
                {
                    return 12;
                }
                else
                {
                    return _FonSize.Value;
                }
            }
            set
            {
                _FonSize = value;
            }
        }
        private double? _FonSize;
        public bool Bold;
        public bool Underline;
        public bool Italic;
        public bool Strikeout;
        //---
        public int FonNum;
        public int ColorNum;
        public int BackColorNum;
        //---
        public void Reset()
        {
            Bold = false;
            Underline = false;
            Italic = false;
            Strikeout = false;
            FonNum = 0;
            // Clearing the backing field rather than assigning FonSize puts the size back into the
            // unset state, so the getter falls back to 12 again.
            _FonSize = null;
            ColorNum = 0;
            BackColorNum = 0;
        }
        //---
        public RtfCharProps Clone()
        {
            return new RtfCharProps
            {
                Bold = this.Bold,
                Underline = this.Underline,
                Italic = this.Italic,
                Strikeout = this.Strikeout,
                FonNum = this.FonNum,
                _FonSize = this._FonSize,
                ColorNum = this.ColorNum,
                BackColorNum = this.BackColorNum
            };
        }

        /// <summary>
        /// Compares by the effective font size first, then the font number, the four flags in
        /// declaration order, and then the foreground and background colors. Because bool orders
        /// false before true, a regular run sorts ahead of a bold one with the same size and font.
        /// An unset size and an explicit 12 compare as equal.
        /// </summary>
        public int CompareTo(RtfCharProps other)
        {
            var cmp = FonSize.CompareTo(other.FonSize);
            if(cmp == 0)
            {
                cmp = FonNum.CompareTo(other.FonNum);
            }
            if(cmp == 0)
            {
                cmp = Bold.CompareTo(other.Bold);
            }
            if(cmp == 0)
            {
                cmp = Underline.CompareTo(other.Underline);
            }
            if(cmp == 0)
            {
                cmp = Italic.CompareTo(other.Italic);
            }
            if(cmp == 0)
            {
                cmp = Strikeout.CompareTo(other.Strikeout);
            }
            if(cmp == 0)
            {
                cmp = ColorNum.CompareTo(other.ColorNum);
            }
            if(cmp == 0)
            {
                cmp = BackColorNum.CompareTo(other.BackColorNum);
            }
            return cmp;
        }
    }
}
