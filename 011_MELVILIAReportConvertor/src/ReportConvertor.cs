/*
 * Converts an in-memory IgrDoc layout into a ReportShema for printing. FromTigr walks the stripes
 * of the first layer in order, turns each stripe into a ReportRow, and turns each stripe cell into
 * a text, database, image or plain ReportCell. Positions, sizes and margins are divided by 1440 to
 * express them in inches, matching the GraphicsUnit.Inch used for fonts. The helpers resolve
 * palette colors, border widths, and whether an image file path stays under the TMPL folder.
 */
using System;
using System.Linq;
using MELVILIA.Tgr;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace MELVILIA.Report.Convertor
{
    public class ReportConvertor
    {
        /// <summary>
        /// Amount subtracted from left and right cell margins before conversion, in the same
        /// 1440-per-inch units.
        /// </summary>
        private const int GlyphsSize = 30;

        /// <summary>
        /// Looks up the palette entry at index color and forces alpha to 255, so the result is
        /// always opaque; for example, the value 0x00FF0000 gives opaque red.
        /// </summary>
        private static Color GetColor(IgrDoc doc, int color)
        {
            int colorValue = (int)doc.Colors.val[color];
            return Color.FromArgb(255, Color.FromArgb(colorValue));
        }

        /// <summary>
        /// Normalizes the base folder to end with exactly one separator before the prefix test, so
        /// a sibling such as TMPL2 does not match TMPL. Both paths are resolved first, so ".."
        /// segments are collapsed; the comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Style 5 yields no border, a width of 0 falls back to 15, and any other width is returned
        /// unchanged.
        /// </summary>
        private static byte GetBorderWidth(IgrDoc doc, IgrPen pen)
        {
            if (pen.Style == 5)
                return 0;

            if (pen.Width != 0)
                return pen.Width;
            else
                return 15;
        }

        public static ReportShema FromTigr(IgrDoc doc)
        {
            // Page size is converted to inches; for example, a width of 11906 gives about 8.27.
            ReportShema result = new ReportShema( new SizeF( (float)(doc.Page.Width/1440.0) , (float)(doc.Page.Height / 1440.0)) );
            result.Background = GetColor(doc, doc.Page.DefaultBackGroundNo);
                        
            // Margin
            result.Margin.Left = doc.Page.MarginLeft / 1440.0f;
            result.Margin.Right = doc.Page.MarginRight / 1440.0f;
            result.Margin.Top = doc.Page.MarginTop / 1440.0f;
            result.Margin.Bottom = doc.Page.MarginBottom / 1440.0f;

            // Only the first layer is read; any other layers are ignored.
            IgrLayer defaultLayer = doc.Layers[0];
            for (int indexStrip = 0; indexStrip < defaultLayer.Stripes.Count; indexStrip++)
            {
                IgrStripe stripe = defaultLayer.Stripes[indexStrip];

                short print = stripe.Fragment.Print;
                if (print == 6) continue; // NO Print

                // For a detail stripe bound to a non-main table, its repeat count becomes the page
                // row count; if several qualify, the last one wins.
                if ((stripe.Fragment.FragmentType == FragmentType.fragDetail1) ||
                    (stripe.Fragment.FragmentType == FragmentType.fragDetail2) ||
                    (stripe.Fragment.FragmentType == FragmentType.fragDetail))
                {
                    if (stripe.Table != 0)
                    {
                        result.PageRowsCount = (int)stripe.Fragment.repcnt;
                    }
                }

                ReportRow row = new ReportRow();

                row.PrintSett = print;
                // Table 0 maps to "MAIN" and any other number n to "TAB"+n, such as 3 giving
                // "TAB3"; database cells below use the same rule.
                row.Table = (stripe.Table == 0) ? "MAIN" : "TAB" + stripe.Table.ToString();
                row.Height = stripe.Height / 1440.0f;
                row.StartFromNewPage = (stripe.ExtendedFlags & 0x0040) == 0x0040;
                row.PortraitPageFormat = (stripe.zflg & 0x0001) == 0x0001;
                // The mapping is by enum member name, so FragRowType must contain a member named
                // like each FragmentType value, or Enum.Parse throws.
                row.FragmentType = (FragRowType)Enum.Parse(typeof(FragRowType), stripe.Fragment.FragmentType.ToString());
                row.GrpID = (short)stripe.Fragment.GrpId;

                row.NoPrint = stripe.NoPrint;
                row.KeepPrevious = stripe.KeepPrevious;

                // This is an equality test, not a bit test, so Flags with any other bit set, such
                // as 0x0003, gives false.
                row.FixedHeight = stripe.Flags == 0x0001;

                result.Add(row);

                for (int indexCell = 0; indexCell < stripe.Cells.Count; indexCell++)
                {
                    IgrCell igrCell = stripe.Cells[indexCell];

                    ReportCell cell;
                    // Type 0 is text, 2 is a database field and 1 is an image; any other type
                    // becomes a base ReportCell that receives only the common properties set
                    // below.
                    if (igrCell.CellType == 0x00)
                    {
                        cell = new ReportTextCell();
                    }
                    else if (igrCell.CellType == 0x02)
                    {
                        cell = new ReportDBCell();

                    }
                    else if (igrCell.CellType == 0x01)
                    {
                        cell = new ReportImageCell();
                    }
                    else
                    {
                        cell = new ReportCell();
                    }

                    cell.NoPrintValue = igrCell.isNotPrintValue;

                    // Метки-привязки
                    cell.Stamp = 0x00;
                    // Flag bits are remapped to different stamp bits: 0x0100 to 0x02, 0x0200 to
                    // 0x04, 0x0400 to 0x01 and 0x0800 to 0x10. For example, 0x0500 gives stamp
                    // 0x03.
                    if ((igrCell.MoreExtendedFlags & 0x0100) == 0x0100)
                        cell.Stamp |= 0x02;

                    if ((igrCell.MoreExtendedFlags & 0x0200) == 0x0200)
                        cell.Stamp |= 0x04;

                    if ((igrCell.MoreExtendedFlags & 0x0400) == 0x0400)
                        cell.Stamp |= 0x01;

                    if ((igrCell.MoreExtendedFlags & 0x0800) == 0x0800)
                        cell.Stamp |= 0x10;

                    if (cell.Stamp != 0x00)
                        result.ImageAnchorsPresent = true;

                    // Bare carriage returns become the platform newline in the source document's
                    // own cell, before the text cell copies the text.
                    if (!string.IsNullOrEmpty(igrCell.Text) && igrCell.Text.Contains("\r"))
                    {
                        igrCell.Text = igrCell.Text.Replace("\r", Environment.NewLine);
                    }

                    if (cell is ReportTextCell)
                    {
                        ReportTextCell textCell = cell as ReportTextCell;

                        textCell.Text = igrCell.Text;

                        // Font
                        byte fontIndex = igrCell.Font.Style;
                        // An out-of-range font index first falls back to the last font, then to
                        // the last font whose family name is Arial, ignoring case.
                        if (fontIndex >= doc.Fonts.Fonts.Count)
                        {
                            fontIndex = (byte)(doc.Fonts.Fonts.Count - 1);

                            for (int i = 0; i < doc.Fonts.Fonts.Count; i++)
                            {
                                if (doc.Fonts.Fonts[i].FontFamily.Name.ToUpper() == "ARIAL")
                                {
                                    fontIndex = (byte)i;
                                }
                            }
                        }
                        Font font = doc.Fonts.Fonts[fontIndex];
                        
                        FontStyle style = FontStyle.Regular;

                        if ((igrCell.Font.Decoration & 0x01) == 0x01) style |= FontStyle.Bold;
                        if ((igrCell.Font.Decoration & 0x02) == 0x02) style |= FontStyle.Italic;
                        if ((igrCell.Font.Decoration & 0x04) == 0x04) style |= FontStyle.Underline;
                        if ((igrCell.Font.Decoration & 0x08) == 0x08) style |= FontStyle.Strikeout;

                        // Size is the height minus one twentieth, in inches; for example, a height
                        // of 200 gives (200 - 10) / 1440, about 0.132.
                        textCell.SetFontData(font.FontFamily.Name, (float)((igrCell.Font.Height - igrCell.Font.Height / 20) / 1440.0), style, GraphicsUnit.Inch);
                        textCell.BrushColor = GetColor(doc, igrCell.Font.Color);

                        textCell.Format.FormatFlags = StringFormatFlags.NoClip;

                        // Alignment codes not listed leave the format's alignment unchanged.
                        switch (igrCell.Font.Align)
                        {
                            case 0x01:
                                textCell.Format.Alignment = StringAlignment.Center;
                                break;
                            case 0x02:
                                textCell.Format.Alignment = StringAlignment.Far;
                                break;
                            case 0x00:
                                textCell.Format.Alignment = StringAlignment.Near;
                                break;
                        }

                        // Code 4 marks vertical text and leaves LineAlignment as it was; unlisted
                        // codes change nothing.
                        switch (igrCell.Font.VAlign)
                        {
                            case 0x03:
                                textCell.Format.LineAlignment = StringAlignment.Center;
                                break;
                            case 0x02:
                                textCell.Format.LineAlignment = StringAlignment.Far;
                                break;
                            case 0x00:
                                textCell.Format.LineAlignment = StringAlignment.Near;
                                break;
                            case 0x04:
                                textCell.VerticalDirection = true;
                                break;
                        }

                        textCell.IgrBrushStyle = igrCell.Brush.Style;
                        textCell.IgrBrushColor = igrCell.Brush.Color;
                        textCell.IgrBrushBackColor = igrCell.Brush.BackColor;

                        textCell.BackColor = GetColor(doc, igrCell.Brush.Color);
                    }

                    if (cell is ReportDBCell)
                    {
                        ReportDBCell dbCell = cell as ReportDBCell;
                        dbCell.IsReadOnly = igrCell.isReadOnly;

                        dbCell.FieldName = igrCell.Field.Name.Trim();
                        dbCell.SplitToCells = igrCell.Field.SplitToCells;

                        dbCell.Table = (stripe.Table == 0) ? "MAIN" : "TAB" + stripe.Table.ToString();

                        // -1 means no fixed digit count; the field's FixedPoint is used only when
                        // bit 0x0001 of its flags is set.
                        dbCell.Digits = -1;
                        if ((igrCell.Field.Flags & 0x0001) == 0x0001)
                            dbCell.Digits = (sbyte)igrCell.Field.FixedPoint;

                        dbCell.HightPrecision = igrCell.Field.IsHightPresicion;

                        // Вывод даты/времени
                        short flagBig = igrCell.Field.ExFlgBig;

                        // The first matching bit wins, in the order 0x0002, 0x0004, 0x0008; for
                        // example, 0x0006 gives 2. With none of these bits set, the value defaults
                        // to 8.
                        if ((flagBig & 0x0002) == 0x0002)
                            dbCell.DateFormatData = 2;
                        else
                            if ((flagBig & 0x0004) == 0x0004)
                                dbCell.DateFormatData = 4;
                            else
                                if ((flagBig & 0x0008) == 0x0008)
                                    dbCell.DateFormatData = 8;
                                else
                                    dbCell.DateFormatData = 8; // По умолчанию - дата

                        dbCell.IsSummary = igrCell.Field.IsSummary;
                        dbCell.IsNumStr = igrCell.Field.IsStrDouble;
                        dbCell.IsNumStrWithOutCurr = igrCell.Field.IsStrDoubleWithOutCurr;
                        dbCell.PadLeftZeroChar = igrCell.Field.PadLeftZeroChar;
                        dbCell.EnableTriads = igrCell.Field.TriadsEnable;
                        dbCell.EnableNegativeFrmt = igrCell.Field.NegativeFrmtEnable;
                        dbCell.DisableDicInputMethod = igrCell.Field.DisableDicInputMethod;
                    }

                    if (cell is ReportImageCell)
                    {
                        ReportImageCell imageCell = cell as ReportImageCell;

                        // An image cell without a field is skipped entirely: the continue bypasses
                        // its geometry and borders, and it is never added to the row.
                        if (igrCell.Field == null)continue;

                        imageCell.FileName = igrCell.Field.Name.Trim();
                        string tmplFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TMPL");
                        string fileTmpl = Path.Combine(tmplFolder, imageCell.FileName);

                        // The image bytes are loaded only when the name resolves inside TMPL and
                        // the file exists; otherwise FileBuff is left unset while FileName is
                        // kept.
                        if (IsInsideFolder(tmplFolder, fileTmpl) && File.Exists(fileTmpl))
                        {
                            imageCell.FileBuff = File.ReadAllBytes(fileTmpl);
                        }
                    }

                    cell.isPrinted = !igrCell.isNotPrint;

                    // X adds the stripe's own offset, while Y stays relative to the stripe.
                    cell.OffsetX = (igrCell.Location.X + stripe.X) / 1440.0f;
                    cell.OffsetY = igrCell.Location.Y / 1440.0f;

                    cell.isFixed = igrCell.isFixed;
                    cell.isFree = igrCell.isFree;
                    cell.IsOtherColor = igrCell.isOtherColor;

                    cell.Width = igrCell.Size.Width / 1440.0f;
                    cell.Height = igrCell.Size.Height / 1440.0f;

                    // Бордюр
                    cell.BorderLeftWidth = (int)GetBorderWidth(doc, igrCell.BorderLeft);
                    cell.BorderRigthWidth = (int)GetBorderWidth(doc, igrCell.BorderRight);
                    cell.BorderTopWidth = (int)GetBorderWidth(doc, igrCell.BorderTop);
                    cell.BorderBottomWidth = (int)GetBorderWidth(doc, igrCell.BorderBottom);

                    // GlyphsSize is subtracted and the result clamped at zero; for example, 100
                    // gives 70 / 1440, about 0.049 inch, and 20 gives 0.
                    if (igrCell.MarginLeft > 0)
                    {
                        int tmp = igrCell.MarginLeft - 30;
                        if (tmp > 0)
                        {
                            cell.MarginLeft = tmp / 1440.0f;
                        }
                        else
                        {
                            cell.MarginLeft = 0;
                        }
                    }
                    else
                    {
                        cell.MarginLeft = 0;
                    }

                    if (igrCell.MarginRight > 0)
                    {
                        int tmp = igrCell.MarginRight - GlyphsSize;
                        if (tmp > 0)
                        {
                            cell.MarginRight = tmp / 1440.0f;
                        }
                        else
                        {
                            cell.MarginRight = 0;
                        }
                    }
                    else
                    {
                        cell.MarginRight = 0;
                    }

                    // Top and bottom margins are converted directly, without the GlyphsSize
                    // subtraction applied to the sides.
                    cell.MarginTop = igrCell.MarginTop == 0 ? 0 : igrCell.MarginTop / 1440.0f;
                    cell.MarginBottom = igrCell.MarginBottom == 0 ? 0 : igrCell.MarginBottom / 1440.0f;

                    // Free cells are passed to Insert, and all other cells to Add, in stripe cell
                    // order.
                    if (cell.isFree)
                        row.Insert(cell);
                    else
                        row.Add(cell);
                }
            }

            return result;
        }
    }
}
