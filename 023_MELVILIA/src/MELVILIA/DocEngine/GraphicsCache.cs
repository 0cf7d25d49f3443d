/*
 * Keeps per-thread caches of GDI+ fonts, pens and brushes and of their PDFsharp counterparts, so
 * drawing code gets the same instance back for the same parameters instead of creating a new one
 * each time. Each static Get method builds a key (FontKey for fonts, ObjectKey for color plus
 * width) and looks it up in a dictionary on the thread's lazily created instance. It constructs
 * and stores an object only on a miss. GetFont also measures the width of each code page 1251
 * character against the given Graphics, and ZFont.MeasureWord later sums those widths. Returned
 * objects are shared by every later caller on the thread, and the finalizer disposes the GDI+
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PdfSharp.Pdf;
using XColor = PdfSharp.Drawing.XColor;
using XBrush = PdfSharp.Drawing.XBrush;
using XPen = PdfSharp.Drawing.XPen;
using XFont = PdfSharp.Drawing.XFont;
using XPdfFontOptions = PdfSharp.Drawing.XPdfFontOptions;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using XGraphics = PdfSharp.Drawing.XGraphics;
using XSolidBrush = PdfSharp.Drawing.XSolidBrush;
using Brush = System.Drawing.Brush;

namespace MELVILIA.DocEngine
{
    public class GraphicsCache
    {
        /// <summary>
        /// The field starts null on every thread, so the Instance getter creates one cache per
        /// thread on first use and each thread's dictionaries are touched only by that thread.
        /// </summary>
        [ThreadStatic]
        static GraphicsCache _Instance;

        static GraphicsCache Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new GraphicsCache();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Dictionary key for fonts. The hash mixes family, size, the four style flags in bits 16
        /// to 19 and the resolution from bit 20 up, while Equals compares the family ordinally, the
        /// size exactly and the flags.
        /// </summary>
        public class FontKey
        {
            public string Family;
            public float Size;
            public bool Bold;
            public bool Italic;
            public bool Underlined;
            public bool Strikeout;
            int Resolution;

            public FontKey(int resolution, string familyName, float size, bool bold, bool italic, bool underlined, bool strikeout)
            {
                Resolution = resolution;
                Family = familyName;
                Size = size;
                Bold = bold;
                Italic = italic;
                Underlined = underlined;
                Strikeout = strikeout;
            }

            public override int GetHashCode()
            {
                return Family.GetHashCode() ^ Size.GetHashCode() ^ (Bold ? 1 : 0) << 16 ^ (Italic ? 1 : 0) << 17 ^ (Underlined ? 1 : 0) << 18 ^ (Strikeout ? 1 : 0) << 19 ^ Resolution << 20;
            }
            public override bool Equals(object obj)
            {
                FontKey fk = (FontKey)obj;
                return fk.Bold == Bold && fk.Italic == Italic && fk.Underlined == Underlined && fk.Strikeout == Strikeout &&
                    fk.Size == Size && string.CompareOrdinal(fk.Family, Family) == 0;
            }
        }
        /// <summary>
        /// A GDI+ font with metrics precomputed by GetFont: FontHeight is the line height in the
        /// Graphics' units, CellDescent is the descent scaled to the same units, and CharWidthes
        /// holds the advance width of each measured character.
        /// </summary>
        public class ZFont
        {
            public Font Fnt;
            public float FontHeight;
            public float CellDescent;
            public Dictionary<char, float> CharWidthes;

            /// <summary>
            /// Sums the stored widths and returns 0 for an empty string. A character that was not
            /// measured, such as a control character or a CJK ideograph outside code page 1251,
            /// counts as a space, which GetFont always measures.
            /// </summary>
            public float MeasureWord(string txt)
            {
                float width = 0;
                int l = txt.Length;
                for (int i = 0; i < l; i++)
                {
                    float w;
                    if (!CharWidthes.TryGetValue(txt[i], out w))
                    {
                        width += CharWidthes[' '];
                    }
                    else
                    {
                        width += w;
                    }
                }
                return width;
            }

        }

        /// <summary>
        /// Dictionary key for pens and brushes: each color channel (0 to 255) fills one byte of the
        /// hash, which is XORed with the width's hash, and Equals needs all five fields to match
        /// exactly.
        /// </summary>
        public class ObjectKey
        {
            public int R;
            public int G;
            public int B;
            public int A;
            public float Width;

            public ObjectKey(int r, int g, int b, int a, float width)
            {
                R = r;
                G = g;
                B = b;
                A = a;
                Width = width;
            }

            public override int GetHashCode()
            {
                return R ^ G << 8 ^ B << 16 ^ A << 24 ^ Width.GetHashCode();
            }
            public override bool Equals(object obj)
            {
                ObjectKey fk = (ObjectKey)obj;
                return fk.R == R && fk.G == G && fk.B == B && fk.A == A && fk.Width == Width;
            }
        }

        /// <summary>
        /// GDI+ and PDFsharp objects live in separate dictionaries because the same key maps to a
        /// different object type in each.
        /// </summary>
        Dictionary<FontKey, ZFont> _FontCache = new Dictionary<FontKey, ZFont>();
        Dictionary<FontKey, XFont> _XFontCache = new Dictionary<FontKey, XFont>();
        Dictionary<ObjectKey, Pen> _PenCache = new Dictionary<ObjectKey, Pen>();
        Dictionary<ObjectKey, XPen> _XPenCache = new Dictionary<ObjectKey, XPen>();
        Dictionary<ObjectKey, Brush> _BrushCache = new Dictionary<ObjectKey, Brush>();
        Dictionary<ObjectKey, XBrush> _XBrushCache = new Dictionary<ObjectKey, XBrush>();

        /// <summary>
        /// On a miss this builds the font and measures every character once against gfx. The stored
        /// widths depend on that Graphics, but the key only holds the resolution passed in, so that
        /// resolution should match gfx.
        /// </summary>
        public static ZFont GetFont(Graphics gfx, int resolution, string familyName, float size, bool bold = false, bool italic = false, bool underlined = false, bool strikeout = false)
        {
            FontKey fk = new FontKey(resolution, familyName, size, bold, italic, underlined, strikeout);
            ZFont font;
            if (!Instance._FontCache.TryGetValue(fk, out font))
            {
                Font fnt = new Font(familyName, size, (bold ? FontStyle.Bold : 0) | (italic ? FontStyle.Italic : 0) |
                    (underlined ? FontStyle.Underline : 0) | (strikeout ? FontStyle.Strikeout : 0));

                // Decoding the bytes 0 to 255 through code page 1251 gives the set of characters
                // whose widths are measured.
                byte[] cyrillByte = new byte[256];

                for (int i = 0; i < 256; ++i)
                {
                    cyrillByte[i] = (byte)i;
                }
                string strAnsiChars = Encoding.GetEncoding(1251).GetString(cyrillByte);

                Dictionary<char, float> charWidthes = new Dictionary<char, float>();

                // A character's width is the difference between "X"+ch+"X" and "XX", which cancels
                // the string's edge effects and keeps the space the glyph takes between
                // neighbours. For example, if "XX" is 14.0 and "XaX" is 20.5, then 'a' is stored
                // as 6.5.
                SizeF twoX = gfx.MeasureString("XX", fnt, 1000, StringFormat.GenericTypographic);
                foreach (char ch in strAnsiChars)
                {
                    SizeF realWidth = gfx.MeasureString("X" + ch.ToString() + "X", fnt, 1000, StringFormat.GenericTypographic);
                    // Control characters get no entry, so MeasureWord gives them the width of a
                    // space.
                    if (!char.IsControl(ch))
                        charWidthes.Add(ch, realWidth.Width - twoX.Width);
                }

                // CellDescent scales the family's design-unit descent to the font height's units.
                // With height 20, line spacing 2355 and cell descent 434, it is 20 / 2355 * 434,
                // about 3.69.
                font = new ZFont { Fnt = fnt, CharWidthes = charWidthes, FontHeight = fnt.GetHeight(gfx), CellDescent = fnt.GetHeight(gfx) / fnt.FontFamily.GetLineSpacing(fnt.Style) * fnt.FontFamily.GetCellDescent(fnt.Style) };
                Instance._FontCache.Add(fk, font);   
            }
            return font;
        }

        /// <summary>
        /// Pens are keyed by ARGB and width, so two calls with the same color and width return one
        /// Pen, and changing or disposing it affects every later user on the thread.
        /// </summary>
        public static Pen GetPen(System.Drawing.Color c, float width)
        {
            ObjectKey k = new ObjectKey(c.R, c.G, c.B, c.A, width);
            Pen pen;
            if (!Instance._PenCache.TryGetValue(k, out pen))
            {
                pen = new Pen(c, width);
                Instance._PenCache.Add(k, pen);
            }
            return pen;
        }

        public static Brush GetBrush(System.Drawing.Color c)
        {
            // Brushes have no width, so the key's width is always 1 and only the color decides a
            // hit.
            ObjectKey k = new ObjectKey(c.R, c.G, c.B, c.A, 1);
            Brush brush;
            if (!Instance._BrushCache.TryGetValue(k, out brush))
            {
                brush = new SolidBrush(c);
                Instance._BrushCache.Add(k, brush);
            }
            return brush;
        }

        public static XFont GetXFont(string familyName, float size, bool bold = false, bool italic = false, bool underlined = false, bool strikeout = false)
        {
            // PDF fonts are always keyed with resolution 72 and are created with Unicode encoding,
            // so text beyond the ANSI range can be written.
            FontKey fk = new FontKey(72, familyName, size, bold, italic, underlined, strikeout);
            XFont font;
            if (!Instance._XFontCache.TryGetValue(fk, out font))
            {
                XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);
                font = new XFont(familyName, size, (bold ? XFontStyle.Bold : 0) | (italic ? XFontStyle.Italic : 0) |
                    (underlined ? XFontStyle.Underline : 0) | (strikeout ? XFontStyle.Strikeout : 0), options);

                Instance._XFontCache.Add(fk, font);
            }
            return font;
        }

        public static XPen GetXPen(XColor c, float width)
        {
            // XColor's alpha runs from 0 to 1, so it is scaled to 0 to 255 to fit ObjectKey.
            // Math.Round rounds halves to even, so 0.5 gives 127.5 and then 128.
            ObjectKey k = new ObjectKey(c.R, c.G, c.B, (int)Math.Round(c.A * 255), width);
            XPen pen;
            if (!Instance._XPenCache.TryGetValue(k, out pen))
            {
                pen = new XPen(c, width);
                Instance._XPenCache.Add(k, pen);
            }
            return pen;
        }

        public static XBrush GetXBrush(XColor c)
        {
            ObjectKey k = new ObjectKey(c.R, c.G, c.B, (int)Math.Round(c.A * 255), 1);
            XBrush brush;
            if (!Instance._XBrushCache.TryGetValue(k, out brush))
            {
                brush = new XSolidBrush(c);
                Instance._XBrushCache.Add(k, brush);
            }
            return brush;
        }

        /// <summary>
        /// Disposes the cached GDI+ fonts, pens and brushes when the thread's instance is
        /// collected; the PDFsharp caches are not touched.
        /// </summary>
        ~GraphicsCache()
        {
            foreach (ZFont f in _FontCache.Values)
            {
                f.Fnt.Dispose();
            }
            foreach (Pen p in _PenCache.Values)
            {
                p.Dispose();
            }
            foreach (Brush b in _BrushCache.Values)
            {
                b.Dispose();
            }
        }
    }
}
