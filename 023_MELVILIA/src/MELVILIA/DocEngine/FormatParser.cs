/*
 * Parses a space-separated format string into a DocumnetRowCellFormat. Each token is read by its
 * first letter, and sometimes its second, to set bold, italic, underline, borders, colors, font
 * size, left indent or alignment. Tokens are applied left to right, so a later token overrides an
 * earlier one; unknown or ill-formed tokens are skipped. Null or empty input gives null, and so
 * does a result whose IsEmpty is true. For example "b fs14 ac bl" sets bold, font size 14, centre
 * alignment and the left border.
 */
using System;
using System.Drawing;
using MELVILIA.Document.Data;
using System.Globalization;

namespace MELVILIA.DocEngine
{
    public static class FormatParser
    {
        /// <summary>
        /// Парсит формат шаблона
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static DocumnetRowCellFormat ParseXMLPropFormat(string val)
        {
            DocumnetRowCellFormat ret = null;
            // Null and empty input return null before any format object is created.
            if (string.IsNullOrEmpty(val))
            {
                return ret;
            }
            var items = val.Split(' ');
            if (items == null)
            {
                return ret;
            }
            ret = new DocumnetRowCellFormat();
            foreach (var item in items)
            {
                // Two adjacent spaces produce an empty token, which is skipped here. Only the
                // space character separates tokens, so a tab stays inside a token.
                if (string.IsNullOrEmpty(item))
                {
                    continue;
                }
                var ch = item[0];
                switch (ch)
                {
                    case 'b':
                        // A bare b turns bold on and b0 turns it off. A second letter c, l, r, t
                        // or b selects the background color or a border instead, and any other
                        // second letter is ignored.
                        if (item.Length == 1)
                        {
                            ret.FontBold = true;
                        }
                        else
                        {
                            switch (item[1])
                            {
                                case '0':
                                    ret.FontBold = false; break;
                                case 'c':
                                    // The alpha is forced to 255, so a six-digit value gives an
                                    // opaque color.
                                    ret.BackColor = Color.FromArgb(255, Color.FromArgb(int.Parse(item.Substring(2), NumberStyles.HexNumber)));
                                    break;
                                case 'l':
                                    // bl turns the left border on and bl0 turns it off; longer
                                    // tokens such as bl1 change nothing. The same pattern holds
                                    // for r, t and b below.
                                    if (item.Length == 2)
                                    {
                                        ret.BorderLeft = true;
                                    }
                                    else if (item.Length == 3 && item[2] == '0')
                                    {
                                        ret.BorderLeft = false;
                                    }
                                    break;
                                case 'r':
                                    if (item.Length == 2)
                                    {
                                        ret.BorderRight = true;
                                    }
                                    else if (item.Length == 3 && item[2] == '0')
                                    {
                                        ret.BorderRight = false;
                                    }
                                    break;
                                case 't':
                                    if (item.Length == 2)
                                    {
                                        ret.BorderTop = true;
                                    }
                                    else if (item.Length == 3 && item[2] == '0')
                                    {
                                        ret.BorderTop = false;
                                    }
                                    break;
                                case 'b':
                                    if (item.Length == 2)
                                    {
                                        ret.BorderBottom = true;
                                    }
                                    else if (item.Length == 3 && item[2] == '0')
                                    {
                                        ret.BorderBottom = false;
                                    }
                                    break;
                            }
                        }
                        break;
                    case 'i':
                        // Only i and i0 are recognised; i1 and longer forms change nothing.
                        if (item.Length == 1)
                        {
                            ret.FontItalic = true;
                        }
                        else if (item.Length == 2 && item[1] == '0')
                        {
                            ret.FontItalic = false;
                        }
                        break;
                    // The "u" token sets FontUnderline, as "i" does FontItalic; "u0" clears it.
                    case 'u':
                        if (item.Length == 1)
                        {
                            ret.FontUnderline = true;
                        }
                        else if (item.Length == 2 && item[1] == '0')
                        {
                            ret.FontUnderline = false;
                        }
                        break;
                    case 'f':
                        // A length above two makes sure something follows fc or fs; a bare fc or
                        // fs is ignored.
                        if (item.Length > 2)
                        {
                            switch (item[1])
                            {
                                case 'c':
                                    // Parsing as hex puts a six-digit value in the low 24 bits
                                    // with alpha 0; for example FF0000 becomes red with alpha 0,
                                    // and the next line rebuilds it with alpha 255.
                                    ret.ForeColor = Color.FromArgb(int.Parse(item.Substring(2), NumberStyles.HexNumber));
                                    ret.ForeColor = Color.FromArgb(255, ret.ForeColor.Value);
                                    break;
                                case 's':
                                    // This is a decimal whole number, so fs10.5 makes int.Parse
                                    // throw. Any parse failure here, in the color cases (a bare bc
                                    // included) or in the indent case propagates to the caller.
                                    ret.FontSize = int.Parse(item.Substring(2));
                                    break;
                            }
                        }
                        break;
                    case 'l':
                        // Only li followed by a number sets LeftIdent, for example li360 gives
                        // 360; other l tokens are ignored.
                        if (item.Length > 2)
                        {
                            if (item[1] == 'i')
                            {
                                ret.LeftIdent = int.Parse(item.Substring(2));
                            }
                        }
                        break;
                    case 'a':
                        // Alignment tokens are exactly two letters: al, ac or ar. Anything else
                        // leaves Align unchanged.
                        if (item.Length == 2)
                        {
                            switch (item[1])
                            {
                                case 'l':
                                    ret.Align = DocumnetRowCellFormat.HAlign.Left;
                                    break;
                                case 'c':
                                    ret.Align = DocumnetRowCellFormat.HAlign.Center;
                                    break;
                                case 'r':
                                    ret.Align = DocumnetRowCellFormat.HAlign.Right;
                                    break;
                            }
                        }
                        break;
                }
            }
            // Callers receive null both for empty input and whenever IsEmpty reports true for the
            // parsed result, so they must handle null.
            if (ret.IsEmpty == false)
            {
                return ret;
            }
            else
            {
                return null;
            }
        }
    }
}
