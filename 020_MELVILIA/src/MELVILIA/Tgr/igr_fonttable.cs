/*
 * Reads the document's font table and turns its entries into System.Drawing fonts through a
 * process-wide cache. The table holds a count, then always 40 LOGFONT records of 60 bytes each,
 * then 160 skipped bytes; only the first count records are converted. IgrFontCache keeps a static
 * array sorted by every LOGFONT field and finds repeats by binary search. Otherwise it builds the
 * font through GDI, Font.FromLogFont or an Arial 10 fallback, then stores it.
 */
using MELVILIA.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace MELVILIA.Tgr
{
    public class IgrFontTable
    {
        const int unkFontCount = 40;
        public int num = 0;
        public List<Font> Fonts = new List<Font>();

        public IgrFontTable() { }

        public IgrFontTable(BinaryReader br)
        { 
            num = br.ReadInt32();

            for (int i = 0; i < unkFontCount; i++)
            {
                WinApi.LOGFONT lf = ReadLOGFONT(br);
                // All 40 records are read even when num is smaller, so the stream stays aligned; a
                // num above 40 still yields at most 40 fonts.
                if (i < num)
                {
                    Font F = IgrFontCache.GetFont(lf);

                    if (F != null)
                        Fonts.Add(F);
                }

            }

            br.ReadBytes(160);
        }

        private void WriteLogToFile(FileStream fStream, string textToWrite)
        {
            var encoding = Encoding.GetEncoding(1251);
            byte[] bytes = encoding.GetBytes(textToWrite + "\r\n");

            fStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Fields are read in LOGFONT order: five ints, eight bytes and a raw 32-byte face name, 60
        /// bytes in all.
        /// </summary>
        public WinApi.LOGFONT ReadLOGFONT(BinaryReader rd)
        {
            WinApi.LOGFONT f;
            f.lfHeight = rd.ReadInt32();
            f.lfWidth = rd.ReadInt32();
            f.lfEscapement = rd.ReadInt32();
            f.lfOrientation = rd.ReadInt32();
            f.lfWeight = rd.ReadInt32();
            f.lfItalic = rd.ReadByte();
            f.lfUnderline = rd.ReadByte();
            f.lfStrikeOut = rd.ReadByte();
            f.lfCharSet = rd.ReadByte();
            f.lfOutPrecision = rd.ReadByte();
            f.lfClipPrecision = rd.ReadByte();
            f.lfQuality = rd.ReadByte();
            f.lfPitchAndFamily = rd.ReadByte();
            f.lfFaceName = rd.ReadBytes(32);
            return f;
        }
    }

    public class IgrFontCache
    {
        /// <summary>
        /// Orders keys field by field in LOGFONT order, with the first difference deciding. Face
        /// names compare by length, then byte by byte, and a null face name sorts after a non-null
        /// one.
        /// </summary>
        class CacheItem : IComparable, IComparable<CacheItem>
        {
            public WinApi.LOGFONT LogFont;
            public Font Font;

            public int CompareTo(object obj)
            {
                return CompareTo(obj as CacheItem);
            }

            public int CompareTo(CacheItem other)
            {
                int cmp = LogFont.lfHeight - other.LogFont.lfHeight;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfWidth - other.LogFont.lfWidth;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfEscapement - other.LogFont.lfEscapement;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfOrientation - other.LogFont.lfOrientation;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfWeight - other.LogFont.lfWeight;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfItalic - other.LogFont.lfItalic;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfUnderline - other.LogFont.lfUnderline;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfStrikeOut - other.LogFont.lfStrikeOut;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfCharSet - other.LogFont.lfCharSet;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfOutPrecision - other.LogFont.lfOutPrecision;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfClipPrecision - other.LogFont.lfClipPrecision;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfQuality - other.LogFont.lfQuality;
                if (cmp != 0) return cmp;
                cmp = LogFont.lfPitchAndFamily - other.LogFont.lfPitchAndFamily;
                if (cmp != 0) return cmp;
                if (LogFont.lfFaceName == null)
                {
                    return other.LogFont.lfFaceName == null ? 0 : 1;
                }
                else if (other.LogFont.lfFaceName == null)
                {
                    return LogFont.lfFaceName == null ? 0 : -1;
                }
                cmp = LogFont.lfFaceName.Length - other.LogFont.lfFaceName.Length;
                if (cmp == 0)
                {
                    for (int i = 0; i < LogFont.lfFaceName.Length; i++)
                    {
                        cmp = LogFont.lfFaceName[i] - other.LogFont.lfFaceName[i];
                        if (cmp != 0) return cmp;
                    }
                }
                return cmp;
            }
        }

        /// <summary>
        /// Shared by every table read in the process; it must stay sorted for Array.BinarySearch,
        /// which is why GetFont re-sorts after each append.
        /// </summary>
        static CacheItem[] _Items = new CacheItem[0];

        public static Font GetFont(WinApi.LOGFONT lf)
        {                    
            CacheItem secKey = new CacheItem();
            secKey.LogFont = lf;
            int idx = Array.BinarySearch(_Items, secKey);
            if (idx >= 0) return _Items[idx].Font;
            try
            {
                // If creating or converting the GDI handle throws, the font is built from the
                // LOGFONT directly instead.
                bool useIndirect = false;
                IntPtr hFont = IntPtr.Zero;
                try
                {
                    hFont = WinApi.CreateFontIndirect(ref secKey.LogFont);
                    secKey.Font = Font.FromHfont(hFont);
                }
                catch
                {
                    useIndirect = true;
                }
                finally
                {
                    // The GDI handle is deleted whether or not the conversion succeeded.
                    if (hFont != IntPtr.Zero) WinApi.DeleteObject(hFont);
                }

                if (useIndirect)
                {
                    secKey.Font = Font.FromLogFont(secKey.LogFont);
                }
            }
            catch
            {
                // A failure of both paths gives Arial 10, which is cached under the requested
                // LOGFONT, so the same request is answered from the cache without a retry.
                secKey.Font = new Font("Arial", 10);
            }

            // Append then re-sort, so the new entry ends up in key order for the next binary
            // search.
            Array.Resize(ref _Items, _Items.Length + 1);
            _Items[_Items.Length - 1] = secKey;
            Array.Sort(_Items);
            return secKey.Font;
        }
    }
}
