// A stand-in for WPF's System.Windows.Media.GlyphTypeface (PresentationCore), which Mono does not have.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SkiaSharp;

namespace System.Windows.Media
{
    /// <summary>
    /// A font file: which glyph each character has, and the font data to embed for a set of glyphs. A subsetter
    /// is not rebuilt: the subset is the whole font, which holds every glyph asked for.
    /// </summary>
    public class GlyphTypeface
    {
        private readonly byte[] _Data;
        private readonly Dictionary<int, ushort> _CharacterToGlyphMap = new Dictionary<int, ushort>();

        public GlyphTypeface(Uri typefaceSource)
        {
            _Data = File.ReadAllBytes(typefaceSource.LocalPath);
            using (SKTypeface typeface = SKTypeface.FromData(SKData.CreateCopy(_Data)))
            {
                if (typeface == null)
                    throw new ArgumentException("Not a font file: " + typefaceSource, "typefaceSource");
                var characters = new StringBuilder();
                for (int c = 0; c <= 0xFFFF; c++)
                    if (c < 0xD800 || c > 0xDFFF)
                        characters.Append((char)c);
                string text = characters.ToString();
                ushort[] glyphs = typeface.GetGlyphs(text);
                for (int i = 0; i < glyphs.Length; i++)
                    if (glyphs[i] != 0)
                        _CharacterToGlyphMap[text[i]] = glyphs[i];
            }
        }

        public IDictionary<int, ushort> CharacterToGlyphMap
        {
            get { return _CharacterToGlyphMap; }
        }

        public byte[] ComputeSubset(ICollection<ushort> glyphs)
        {
            return (byte[])_Data.Clone();
        }
    }
}
