/*
 * Caches GDI+ fonts, solid brushes and pens so that repeated requests with the same parameters
 * return one shared instance. Fonts sit in a list of FontMapKey entries kept sorted for binary
 * search, brushes in a dictionary keyed by Color, and pens in a dictionary keyed by TPenKey; one
 * ReaderWriterLock guards all three. Each getter looks up under a reader lock and, on a miss,
 * upgrades to a writer lock to create and store the object. Returned objects stay owned by the
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using MELVILIA.Common;

namespace MELVILIA.Report
{
    //-------------------------------------------
    // хеш-ключи для шрифтов, карандашей
    internal class TFontKey : IEquatable<TFontKey>
    {
        private String _FontFamily;
        private Single _FontSize;
        private FontStyle _FontStyle;
        private GraphicsUnit _FontUnit;
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private Int32 _Hash;

        public TFontKey(String fontFamily,
           Single fontSize, FontStyle fontStyle,
           GraphicsUnit fontUnit)
        {
            _FontFamily = fontFamily;
            _FontSize = fontSize;
            _FontStyle = fontStyle;
            _FontUnit = fontUnit;
        }

        /// <summary>
        /// Two keys count as equal when their CRC32 values match.
        /// </summary>
        public Boolean Equals(TFontKey other)
        {
            return GetHashCode() == other.GetHashCode();
        }

        public override Int32 GetHashCode()
        {
            if (_Hash == 0)
            {
                Byte[] data;
                MemoryStream ms = new MemoryStream();

                data = Encoding.UTF8.GetBytes(_FontFamily);
                ms.Write(data, 0, data.Length);

                // The size is scaled by 1440 and truncated so that fractional sizes still affect
                // the hash, e.g. 10.5 gives 15120 and 10 gives 14400.
                data = BitConverter.GetBytes((Int32)(_FontSize * 1440));
                ms.Write(data, 0, data.Length);

                data = BitConverter.GetBytes((Int32)_FontStyle);
                ms.Write(data, 0, data.Length);

                data = BitConverter.GetBytes((Int32)_FontUnit);
                ms.Write(data, 0, data.Length);

                ms.Seek(0, SeekOrigin.Begin);

                Crc32 crc32 = new Crc32();

                // The hash is cached, but a checksum that happens to be zero is recomputed on
                // every call.
                _Hash = (Int32)crc32.ComputeChecksum(ms.ToArray());
            }
            return _Hash;
        }

    }//TFontKey

    /// <summary>
    /// Dictionary key for pens, made of the exact ARGB value and width.
    /// </summary>
    internal class TPenKey : IEquatable<TPenKey>
    {
        private Int32 _ARGB;
        private Single _Width;
        private Int32 _Hash;

        public TPenKey(Color color, Single width)
        {
            _ARGB = color.ToArgb();
            _Width = width;
        }

        public Boolean Equals(TPenKey other)
        {
            // Width is compared exactly, so 1.0f and 1.0000001f give different pens.
            return other != null && _ARGB == other._ARGB && _Width == other._Width;
        }

        /// <summary>
        /// Overriding the object overload lets Dictionary's default comparer use the field
        /// comparison above.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            return Equals(obj as TPenKey);
        }

        public override Int32 GetHashCode()
        {
            if (_Hash == 0)
            {
                Byte[] data;
                MemoryStream ms = new MemoryStream();

                data = BitConverter.GetBytes(_ARGB);
                ms.Write(data, 0, data.Length);

                // CRC32 over the 4 ARGB bytes and 4 width bytes; equal keys give equal hashes, as
                // a dictionary requires.
                data = BitConverter.GetBytes(_Width);
                ms.Write(data, 0, data.Length);

                ms.Seek(0, SeekOrigin.Begin);

                Crc32 crc32 = new Crc32();

                _Hash = (Int32)crc32.ComputeChecksum(ms.ToArray());
            }
            return _Hash;
        }

    }//TPenKey

    //--------------------------------------------
    // хранилище экземпляров шрифтов, кистей, карандашей
    public class TGDICache
    {
        //--- ключ для FontMap
        private class FontMapKey : IComparable<FontMapKey>
        {
            private String _FontFamily;
            private Single _FontSize;
            private FontStyle _FontStyle;
            private GraphicsUnit _FontUnit;
            private Font _Font;

            public FontMapKey(String fontFamily,
                Single fontSize, FontStyle fontStyle,
                GraphicsUnit fontUnit)
            {
                _FontFamily = fontFamily;
                _FontSize = fontSize;
                _FontStyle = fontStyle;
                _FontUnit = fontUnit;
                _Font = null;
            }

            public Font Font
            {
                get { return _Font; }
                set { _Font = value; }
            }

            /// <summary>
            /// Orders by size, then style, then family name, then unit. The Font field takes no
            /// part, so a fresh key with no Font can find a stored one.
            /// </summary>
            public Int32 CompareTo(FontMapKey other)
            {
                Int32 res = _FontSize.CompareTo(other._FontSize);
                if (res == 0)
                {
                    res = _FontStyle.CompareTo(other._FontStyle);
                }
                if (res == 0)
                {
                    // Culture-sensitive string comparison of the family names.
                    res = _FontFamily.CompareTo(other._FontFamily);
                }
                if (res == 0)
                {
                    res = _FontUnit.CompareTo(other._FontUnit);
                }
                return res;
            }

        }//FontMapKey

        /// <summary>
        /// Must stay sorted by CompareTo, because GetFont finds entries with BinarySearch.
        /// </summary>
        private List<FontMapKey> _Fonts;

        /// <summary>
        /// Keyed by Color, whose equality also compares name and known-colour state, so Color.Red
        /// and Color.FromArgb(255, 0, 0) map to separate brushes.
        /// </summary>
        private Dictionary<Color, Brush> _Brushes;

        private Dictionary<TPenKey, Pen> _Pens;
        /// <summary>
        /// One lock covers fonts, brushes and pens; the -1 timeouts below wait without limit.
        /// </summary>
        ReaderWriterLock _RwLock = new ReaderWriterLock();

        public TGDICache()
        {
            _Fonts = new List<FontMapKey>();
            _Brushes = new Dictionary<Color, Brush>();
            _Pens = new Dictionary<TPenKey, Pen>();
        }

        /// <summary>
        /// Возвращает экземпляра шрифта по указанным параметрам
        /// </summary>
        /// <param name="fontFamily"></param>
        /// <param name="fontSize"></param>
        /// <param name="fontStyle"></param>
        /// <param name="fontUnit"></param>
        /// <returns></returns>
        public Font GetFont(String fontFamily, Single fontSize, FontStyle fontStyle, GraphicsUnit fontUnit)
        {
            FontMapKey fontKey = new FontMapKey(fontFamily, fontSize, fontStyle, fontUnit);
            Int32 index;
            Boolean writerLock = false;
            try
            {
                _RwLock.AcquireReaderLock(-1);
                // On a hit, the stored key carrying its Font replaces the search key.
                index = _Fonts.BinarySearch(fontKey);
                if (index >= 0)
                {
                    fontKey = _Fonts[index];
                }
                else
                {
                    // Upgrading gives up the reader lock, so other writers may run before this
                    // thread gets the writer lock.
                    _RwLock.UpgradeToWriterLock(-1);
                    writerLock = true;

                    // new FontFamily throws ArgumentException for a family name that is not
                    // installed; the finally block still releases the lock.
                    fontKey.Font = new Font(new FontFamily(fontFamily),
                      fontSize, fontStyle, fontUnit);
                    _Fonts.Add(fontKey);
                    for (int i = _Fonts.Count - 1; i >= 0; i--)
                    {
                        if (_Fonts[i] == null)
                        {
                            _Fonts.RemoveAt(i);
                        }
                    }
                    // Re-sorting after the append restores the order BinarySearch needs.
                    _Fonts.Sort();
                }
            }
            finally
            {
                // After an upgrade the writer lock is released; otherwise the reader lock taken at
                // the start is released.
                if (writerLock)
                {
                    _RwLock.ReleaseWriterLock();
                }
                else
                {
                    _RwLock.ReleaseReaderLock();
                }
            }
            return fontKey.Font;
        }
        /// <summary>
        /// Возвращает экземпляр кист для заливки фона указанным цветом
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public Brush GetBrush(Color color)
        {
            Boolean writerLock = false;
            Brush result;
            try
            {
                _RwLock.AcquireReaderLock(-1);
                if (_Brushes.TryGetValue(color, out result))
                {
                    // Returning here still runs the finally block, which releases the reader lock.
                    return result;
                }
                _RwLock.UpgradeToWriterLock(-1);
                writerLock = true;
                // Checked again because another thread may have added the same colour during the
                // upgrade.
                if (!_Brushes.TryGetValue(color, out result))
                {
                    result = new SolidBrush(color);
                    _Brushes.Add(color, result);
                }
            }
            finally
            {
                if (writerLock)
                {
                    _RwLock.ReleaseWriterLock();
                }
                else
                {
                    _RwLock.ReleaseReaderLock();
                }
            }
            return result;
        }

        /// <summary>
        /// Возвращает экземпляр карандаша указанного цвета и толщины
        /// </summary>
        /// <param name="color"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public Pen GetPen(Color color, Single width)
        {
            TPenKey key = new TPenKey(color, width);
            Pen result;
            Boolean writerLock = false;
            try
            {
                _RwLock.AcquireReaderLock(-1);
                if (_Pens.TryGetValue(key, out result))
                {
                    return result;
                }
                _RwLock.UpgradeToWriterLock(-1);
                writerLock = true;
                if (!_Pens.TryGetValue(key, out result))
                {
                    // Created once per colour and width; the caller receives the cached Pen and
                    // must not dispose it.
                    result = new Pen(color, width);
                    _Pens.Add(key, result);
                }
            }
            finally
            {
                if (writerLock)
                {
                    _RwLock.ReleaseWriterLock();
                }
                else
                {
                    _RwLock.ReleaseReaderLock();
                }
            }
            return result;
        }

    }//TGDICache
}//MELVILIA.Report
