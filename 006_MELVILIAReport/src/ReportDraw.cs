/*
 * Renders report pages three ways: to a Bitmap or printer Graphics through native exports given a
 * CellPainter, to PDF pages drawn directly with SkiaSharp, and to an HTML table string. Both
 * picture paths lay out cell text and borders first, then place signature and stamp images on
 * anchors found during that pass, and then draw cell images, a page number and status stamp images
 * on top. The form type comes from the report CharCode through optional check delegates or a
 * built-in code list, and it changes how anchors are chosen and images placed. Other helpers build
 * PDF images, append a page of extra details to a PDF, and draw or clear the insert and remove row
 * buttons.
 */
using MELVILIA.Report.Control;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace MELVILIA.Report
{
    public static class ReportDraw
    {
        /// <summary>
        /// Public copies of the Win32 DrawText format flag values.
        /// </summary>
        public const int DT_WORDBREAK = 0x00000010;
        public const int DT_NOCLIP = 0x00000100;
        public const int DT_NOPREFIX = 0x00000800;
        public const int DT_EDITCONTROL = 0x00002000;

        /// <summary>
        /// Optional form tests that decide from the CharCode alone; NaklFunctionCheck replaces the
        /// NNCharCodes lookup, and without the other two delegates excise and ZvitMO forms are
        /// never detected.
        /// </summary>
        public static CheckIsNaklFunctionCoveringFormDelegate NaklFunctionCheck;
        public static CheckIsNaklFunctionCoveringFormDelegate ExciseFunctionCheck;
        public static CheckIsNaklFunctionCoveringFormDelegate IsZvitMOFunctionCheck;

        /// <summary>
        /// Opaque white; text cells in exactly this colour are hidden in PDF output except for two
        /// requisite fields.
        /// </summary>
        static readonly Color WHITE_NOTRANSPARENT = Color.FromArgb(255, 255, 255, 255);
        #region Стили
        static Font _ExtentionBoldFont = null;
        static Font _ExtentionRegularFont = null;

        /// <summary>
        /// Both Courier New fonts are created together on the first call and kept for the process,
        /// so callers must not dispose the returned font.
        /// </summary>
        private static Font GetExtentionFont(bool bold)
        {
            if (_ExtentionBoldFont == null)
            {
                _ExtentionBoldFont = new Font("Courier New", 9.75f, FontStyle.Bold);
                _ExtentionRegularFont = new Font("Courier New", 9.75f, FontStyle.Regular);
            }
            if (!bold)
                return _ExtentionRegularFont;
            else
                return _ExtentionBoldFont;
        }
        #endregion


        #region Работа с PDF SkiaSharp

        /// <summary>
        /// Создает экземпляр SKPaint с нужными параметрами для использования при рисовании PDF документов
        /// </summary>
        /// <param name="skiaSharp"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static SKPaint GetPdfFont(SkiaSharpFonts skiaSharp, System.Drawing.Font font, bool forMeasure)
        {
            // Forwards the GDI+ font's name, size and style flags; the size is taken without unit
            // conversion.
            return GetPdfFont(skiaSharp, font.Name, font.Size, font.Bold, font.Italic, font.Underline, font.Strikeout, forMeasure);
        }


        /// <summary>
        /// Создает экземпляр SKPaint с нужными параметрами для использования при рисовании PDF документов
        /// </summary>
        /// <param name="skiaSharp"></param>
        /// <param name="fontName"></param>
        /// <param name="size"></param>
        /// <param name="bold"></param>
        /// <param name="italic"></param>
        /// <param name="underline"></param>
        /// <param name="strikeout"></param>
        /// <param name="forMeasure">Создавать ли шрифт для расчетов длины текста - создается шрифт без внедренных bitmap</param>
        /// <returns></returns>
        public static SKPaint GetPdfFont(SkiaSharpFonts skiaSharp, string fontName, float size, bool bold, bool italic, bool underline, bool strikeout, bool forMeasure)
        {
            //При использовании  размеров шрифта напрямую в PDF, буквы выступают за рамки таблицы - это происходит в Гуглхроме
            //поэтому вводим коректирующий коэффициент

            var textSizeCoeff = 0.994f; //значение подобрано путем сравнения отчета 4ДФ со сформированным экселем

            // Builds a black paint with the typeface from the registered user fonts; callers set
            // colour and alignment afterwards. Example: size 9.75 gives TextSize about 9.69.
            var result = new SKPaint
            {
                TextSize = size * textSizeCoeff,
                IsEmbeddedBitmapText = true, //нарисует шрифт как картинку, это можно отключить для расчета длин текста
                Color = SkiaSharp.SKColors.Black,
                Typeface = skiaSharp.GetUserFont(fontName, bold, italic, forMeasure)
            };
            return result;
        }

        /// <summary>
        /// Мерило строки в пдф
        /// </summary>
        /// <param name="text"></param>
        /// <param name="paint"></param>
        /// <returns></returns>
        public static SizeF PdfMeasureString(string text, SKPaint paint)
        {
            // Width is the advance width MeasureText returns and height is the height of the glyph
            // bounds it fills in, so text without tall letters or descenders measures shorter than
            // a full line.
            SKRect skRect = new SKRect();
            var textSize = paint.MeasureText(text, ref skRect);
            var result = new SizeF(textSize, skRect.Height);

            return result;
        }

        /// <summary>
        /// Reads the sRGB ICC profile embedded in the assembly under the class namespace; it
        /// returns null when the resource is absent, so callers must check.
        /// </summary>
        public static Stream GetPdfColorSpaceProfile()
        {
            Type t = typeof(ReportDraw);
            return t.Assembly.GetManifestResourceStream(t.Namespace + ".sRGBColorSpaceProfile.icm");
        }

        /// <summary>
        /// Disposes the canvas before closing the document and clears both references, so a second
        /// call does nothing.
        /// </summary>
        public static void DisposePdfDoc(ref SKDocument sKDocument, ref SKCanvas sKCanvas)
        {
            if (sKCanvas != null)
            {
                sKCanvas.Dispose();
                sKCanvas = null;
            }
            if (sKDocument != null)
            {
                sKDocument.Close();
                sKDocument = null;
            }
        }

        /// <summary>
        /// Finds the GDI+ encoder whose FormatID matches the format GUID; returns null for formats
        /// that have no encoder, such as the in-memory format of a Bitmap built in code.
        /// </summary>
        private static ImageCodecInfo GetImageEncoder(ImageFormat imgFmt)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < encoders.Length; i++)
            {
                ImageCodecInfo imageCodecInfo = encoders[i];
                if (imageCodecInfo.FormatID == imgFmt.Guid)
                    return imageCodecInfo;
            }
            return null;
        }

   
        /// <summary>
        /// Returns encoded bytes: PNG input and images without an encoder are redrawn onto a new
        /// transparent Bitmap of the same size and resolution and saved as PNG; others are saved in
        /// their own format. Example: a Bitmap made in memory has no encoder for its raw format and
        /// comes out as PNG.
        /// </summary>
        public static byte[] CreatePdfImage(System.Drawing.Image img)
        {
            using (var stream = new MemoryStream())
            {
                var rawFormat = img.RawFormat;

                if (img.RawFormat.Guid == ImageFormat.Png.Guid || GetImageEncoder(rawFormat) == null)
                {
                    using (var bmp = new Bitmap(img.Width, img.Height))
                    {
                        bmp.SetResolution(img.HorizontalResolution, img.VerticalResolution);
                        using (var g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.Transparent);
                            g.DrawImage(img, 0, 0, img.Width, img.Height);
                        }
                        bmp.Save(stream, ImageFormat.Png);
                    }
                }
                else
                    img.Save(stream, rawFormat);

                return stream.ToArray();
            }
        }
        #endregion

        /// <summary>
        /// Screen renderer: receives COM interface pointers for the report and painter and the
        /// device context of the target Graphics.
        /// </summary>
        [DllImport("MELVILIA.Nativep.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern void MakeOut(IntPtr report, IntPtr cellPainer, int page, IntPtr canvas, int dpi, int forPrint, int srcdpi);

        /// <summary>
        /// Printer renderer: like MakeOut, plus page margins and the printer pixel size.
        /// </summary>
        [DllImport("MELVILIA.Nativep.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern void MakePrint(IntPtr report, IntPtr cellPainer, int page, IntPtr canvas, int dpi, int forPrint, float marginX, float marginY, int srcdpi, float onePxInInch);

        /// <summary>
        /// Built-in NN form codes, used only when NaklFunctionCheck is not set; codes starting with
        /// "F" are also treated as physical-person forms elsewhere.
        /// </summary>
        public static string[] NNCharCodes =
        {
            "J1201002", "J1201003", "J1201004", "J1201005", "J1201006", "J1201007", "J1201008",
            "F1201008",
            "J1201202", "J1201203", "J1201204", "J1201205", "J1201206", "J1201207", "J1201208",
            "F1201003", "F1201004", "F1201005", "F1201006", "F1201007",
            "F1201203", "F1201204", "F1201205", "F1201206", "F1201207", "F1201208"
        };

        /// <summary>
        /// A registered delegate gets the CharCode as it is, null included; the list lookup gives
        /// false for null.
        /// </summary>
        public static bool IsNNCharCode(IReport report)
        {
            if (NaklFunctionCheck != null)
                return NaklFunctionCheck(report.CharCode);

            return Array.IndexOf(NNCharCodes, report.CharCode) >= 0;
        }

        public static bool IsExciseCharCode(IReport report)
        {
            if (ExciseFunctionCheck != null)
                return ExciseFunctionCheck(report.CharCode);

            return false;
        }

        public static bool IsZvitMOCharCode(IReport report)
        {
            if (IsZvitMOFunctionCheck != null)
                return IsZvitMOFunctionCheck(report.CharCode);

            return false;
        }


        #region Печать

        //при печати документа отчета прозрачность печати должна меняться
        //оставлено, чтобы была возможность управлять прозрачностью печатей вспомогательными методами при необходимости
        static float SIGN_OPACITY = 0.8f;


        /// <summary>
        /// Image placement in inches; Width and Height are the drawn size, which the PDF path fills
        /// and DrawStampImages does not read.
        /// </summary>
        class StampImage
        {
            public System.Drawing.Image Img { get; set; }
            public float X { get; set; }
            public float Y { get; set; }
            public float Width { get; set; }
            public float Height { get; set; }
        }


        /// <summary>
        /// Pixel size of a page at dpi scaled by ReportZoom and rounded up; a page number past the
        /// last page uses the last page's size. Example: zoom 1.25 at 96 dpi gives 120, so an
        /// 8.27-inch width becomes 992 pixels.
        /// </summary>
        public static System.Drawing.Size NewPageSize(Report report, int dpi, int page)
        {
            if (report.Shema.PageSize.Count < page)
                page = report.Shema.PageSize.Count;

            int newDpi = System.Convert.ToInt32(Math.Ceiling(report.ReportZoom * dpi));
            return new Size(
                (int)Math.Floor(report.Shema.PageSize[page - 1].Width * newDpi),
                (int)Math.Floor(report.Shema.PageSize[page - 1].Height * newDpi)
                );
        }

        /// <summary>
        /// Вывод построочный - новый метод с поддержкой предыдущей методики определения печатей
        /// </summary>
        /// <param name="report"></param>
        /// <param name="onDrawCell"></param>
        /// <param name="printDocRek"></param>
        /// <param name="outStream"></param>
        public static void DrawAllToPdf(Report report, DelegateReportDrawCell onDrawCell, bool? printDocRek, Stream outStream)
        {
            // Writes each page as a PDF/A page at 72 units per inch, starting at page 2 when
            // PageFlagsEnabled. The document is made on the first page, EndPage finishes the
            // previous page before the next BeginPage, and Close in finally finishes the last page
            // and the file even if drawing throws. A null outStream is replaced by a local
            // MemoryStream.
            int sPage = 1;
            int ePage = report.AllPageCount;
            if (report.PageFlagsEnabled)
                sPage = 2;

            var skiaSharp = new SkiaSharpFonts();
            skiaSharp.RegisterFontWithCustomName(report, sPage, ePage);

            SKDocument skDocument = null;
            SKCanvas currentPageCanvas = null;
            int newDpi = 72;
            try
            {
                for (int page = sPage; page <= ePage; page++)
                {
                    var pageWidth = (int)Math.Floor(report.Shema.PageSize[page - 1].Width * newDpi);
                    var pageHeight = (int)Math.Floor(report.Shema.PageSize[page - 1].Height * newDpi);

                    if (skDocument == null)
                    {
                        if (outStream == null)
                        {
                            outStream = new MemoryStream();
                        }

                        //Каталог выходных намерений (/OutputIntents) в PDF/A определяет, как реализация
                        //должна гарантировать воспроизведение цвета при открытии документа.                    
                        skDocument = SKDocument.CreatePdf(outStream, new SKDocumentPdfMetadata { PdfA = true });
                    }
                    else
                    {
                        skDocument.EndPage();
                    }

                    currentPageCanvas = skDocument.BeginPage(pageWidth, pageHeight);

                    ReportDraw.Draw(skiaSharp, skDocument, currentPageCanvas, report, page, newDpi, onDrawCell, printDocRek, report.Shema.Margin.Left * newDpi, report.Shema.Margin.Top * newDpi, pageHeight);
                }                           
            }
            finally
            {
                if (skDocument != null)
                {
                    skDocument.Close();
                    skDocument = null;
                }
            }
        }

        /// <summary>
        /// Builds the FormType flags for the page and hands all work to MakePdf with dpi as both
        /// target and source resolution. Excise is tested only on NN forms and ZvitMO only on other
        /// forms, while PhysForm comes from a CharCode starting with "F" in either case.
        /// </summary>
        public static void Draw(SkiaSharpFonts skiaSharp, SKDocument skDocument, SKCanvas currentPageCanvas, Report report, int page, int dpi, DelegateReportDrawCell onDrawCell, bool? printDocRek, float marginX, float marginY, float pageHeight)
        {
            var formType = FormType.Undefined;

            if (IsNNCharCode(report))
            {
                formType |= FormType.NaklForm;
                if (IsExciseCharCode(report))
                    formType |= FormType.ExciseForm;
            }
            else if (IsZvitMOCharCode(report))
            {
                formType |= FormType.ZvitMOForm;
            }

            if (report.CharCode != null && report.CharCode.StartsWith("F"))
                formType |= FormType.PhysForm;

            MakePdf(skiaSharp, report, onDrawCell, page, skDocument, currentPageCanvas, dpi, dpi, formType, printDocRek, pageHeight);
        }

        /// <summary>
        /// Lays out one page in inches and draws it in PDF points (times 72): walks the page's data
        /// rows, draws borders and cell text, collects sign and stamp anchors and plain cell
        /// images, then adds the page number and every image on top. The row range starts at the
        /// page's PagesFirstRow entry and ends at the next page's entry, or at the row count on the
        /// last page.
        /// </summary>
        static void MakePdf(SkiaSharpFonts skiaSharp, Report report, DelegateReportDrawCell onDrawCell, int page, SKDocument skDocument, SKCanvas currentPageCanvas, int dpi, int srcdpi, FormType formType, bool? printDocRek, float pageHeight)
        {
            // Set to true here, so template cells whose isPrinted is false are skipped on every
            // row.
            var onlyBattery = true;
            var imageBaseElements = new List<StampsBaseElement>();
            // Last signer kind set by a signer field on this page (DirSign, BuhSign or FizFake); a
            // later plain signature caption outside NN forms takes it as its anchor kind.
            var prevSignerKind = StampKind.Undefined;

            // Stays empty in this method; PdfDrawReportImages builds report.SignerImages from it
            // only when the report has none loaded.
            var signImages = new List<SignImageInfo>();
            var imagesToDrawPerPage = new List<ImageDrawCellInfo>();

            int sRow = report.PagesFirstRow[page - 1];
            var eRow = (report.PagesFirstRow.Count == page) ? report.DataRow.Count : report.PagesFirstRow[page];
            bool isNewNaklForm = (formType & FormType.NaklForm) != 0;
            bool isExciseNaklForm = (formType & FormType.ExciseForm) != 0;
            bool isPhysForm = (formType & FormType.PhysForm) != 0;
            bool isZvitMOForm = (formType & FormType.ZvitMOForm) != 0;

            //Высоту расчитываем в пике
            float top = 0;
            
            float left = 0f;
            float right = 0f;
            float bottom = 0f;

            // Running height of rows not skipped; a normal row's top is this sum plus the top
            // margin, so rows are stacked without using their stored Y.
            float sumHeightTotal = 0;
            


            for (int row = sRow; row < eRow; row++)
            {
                ReportDataRow rDataRow = report.DataRow[row];
                // Each data row carries its page number; a row of a later page ends the loop and
                // rows of earlier pages are skipped.
                if (rDataRow.Page > page)
                    break;
                else if (rDataRow.Page < page)
                    continue;

                ReportRow rRow = rDataRow.RowTemplate;
                // NoPrint rows are skipped before their height is added, so the rows after them
                // move up.
                if (rRow.NoPrint) continue;

                string value = null;
               
                //DrawCell
                PageView.PdfDrawCell(EnumDrawType.BeforeRow, report, row, rDataRow, null, ref value);


                // totalOffsetX runs across the row's cells that have OffsetY zero; DoPaintPdfCell
                // advances it.
                long cells = rRow.Cells.Count;
                var totalOffsetX = 0f;
                for (int col = 0; col < cells; col++)
                {
                    ReportCell rCellTemplate = rRow.Cells[col];
                    if (onlyBattery && !rCellTemplate.isPrinted) continue;

                    #region Расчет положения ячейки

                    //Линия границы
                    var shemaMargin = report.Shema.Margin;
                    // Left edge in inches is the template OffsetX plus the page's left margin;
                    // below, footer rows take their own Y instead of the running sum, and free
                    // cells add their OffsetY.
                    left = rCellTemplate.OffsetX;      //смещение по X
                    left += shemaMargin.Left;                   //плюс левый отступ страницы

                    //смещение по Y
                    if (!rDataRow.pageFooter)
                        top = sumHeightTotal + shemaMargin.Top;
                    else
                        top = rDataRow.Y;
                    if (rCellTemplate.isFree)
                        top += rCellTemplate.OffsetY;       //Если не ФВО используем его смещение

                    right = left + rCellTemplate.Width;

                    // The right edge is cut at the page width, not at the margin. Example: left
                    // 7.8 and width 0.6 on an 8.27-inch page give right 8.27 and a width of 0.47.
                    if (right > report.Shema.PageSize[page - 1].Width)
                    {
                        right = report.Shema.PageSize[page - 1].Width;
                    }

                    // Free cells keep their own height; other cells take the data row's height.
                    if (rCellTemplate.isFree)
                        bottom = top + rCellTemplate.Height;
                    else
                        bottom = top + rDataRow.Height;

                    // One thin antialiased stroke paint per cell, disposed after the four borders;
                    // any nonzero border width draws the same 0.648-point line.
                    var skPen = new SKPaint
                    {
                        Color = SKColors.Black,
                        IsStroke = true,       //Это как бы кисть
                        StrokeWidth = 0.648f,
                        IsAntialias = true,
                    };

                    if (rCellTemplate.BorderLeftWidth != 0)
                    {
                        currentPageCanvas.DrawLine(
                            x0: left * 72,
                            y0: bottom * 72,
                            x1: left * 72,
                            y1: top * 72,
                            skPen);
                    }

                    if (rCellTemplate.BorderTopWidth != 0)
                    {
                        currentPageCanvas.DrawLine(
                            x0: left * 72,
                            y0: top * 72,
                            x1: right * 72,
                            y1: top * 72,
                            skPen);
                    }

                    if (rCellTemplate.BorderRigthWidth != 0)
                    {
                        currentPageCanvas.DrawLine(
                            x0: right * 72,
                            y0: top * 72,
                            x1: right * 72,
                            y1: bottom * 72,
                            skPen);
                    }

                    if (rCellTemplate.BorderBottomWidth != 0)
                    {
                        currentPageCanvas.DrawLine(
                            x0: left * 72,
                            y0: bottom * 72,
                            x1: right * 72,
                            y1: bottom * 72,
                            skPen);
                    }
                    skPen.Dispose();

                    // Cells with OffsetY zero share the row's running offset; others get a fresh
                    // zero so they leave it unchanged.
                    if (rCellTemplate.OffsetY == 0)
                    {
                        DoPaintPdfCell(skiaSharp, skDocument, currentPageCanvas, report, page, rDataRow, rCellTemplate, ref value, left, top, right - left, bottom - top, printDocRek, ref totalOffsetX);
                    }
                    else
                    {
                        //для ячеек со смещением по Y накопленное смещение строки не учитывается
                        float rowOffsetX = 0f;
                        DoPaintPdfCell(skiaSharp, skDocument, currentPageCanvas, report, page, rDataRow, rCellTemplate, ref value, left, top, right - left, bottom - top, printDocRek, ref rowOffsetX);
                    }

                    #endregion Расчет положения ячейки

                    var cellWidth = right - left;
                    var cellHeight = bottom- top;

                    // An explicit Stamp code gives an absolute anchor over the whole cell.
                    if (rCellTemplate.Stamp != 0)
                    {
                        InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, cellWidth, cellHeight)
                        {
                            Kind = (StampKind)rCellTemplate.Stamp,
                            AbsPriority = true
                        }, true);
                    }

                    if (rCellTemplate is ReportTextCell)
                    {
                        var rTextCellTemplate = (ReportTextCell)rCellTemplate;

                        if (rTextCellTemplate.Text != null)
                        {
                            var tvalue = (rTextCellTemplate.Text).Trim();
                            if (tvalue == "М.П." || tvalue == "М. П.")
                            {
                                // Stamp captions add no anchor on excise forms.
                                if (!isExciseNaklForm)
                                {
                                    if (rTextCellTemplate.Format.Alignment == StringAlignment.Near)
                                    {
                                        InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, 0, cellHeight) { Kind = StampKind.Stamp }, true);
                                    }
                                    else if (rTextCellTemplate.Format.Alignment == StringAlignment.Far)
                                    {
                                        InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left + cellWidth, top, 0, cellHeight) { Kind = StampKind.Stamp }, true);
                                    }
                                    else
                                    {
                                        InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, cellWidth, cellHeight) { Kind = StampKind.Stamp }, true);
                                    }
                                }
                            }
                            else if (tvalue == "підпис" || tvalue == "(підпис)" || tvalue == "(пiдпис)")
                            {
                                if (isNewNaklForm && !isExciseNaklForm)//подпись в этом месте является объединением трех видов подписей
                                {
                                    InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, cellWidth, cellHeight)
                                    {
                                        Kind = StampKind.EmployeeSign | StampKind.BuhSign | StampKind.DirSign
                                    }, true);
                                }
                                else
                                {
                                    // Outside plain NN forms a signature caption takes
                                    // prevSignerKind, so it only pairs with a signer field met
                                    // earlier on the same page; before any, it carries Undefined.
                                    InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, cellWidth, cellHeight) { Kind = prevSignerKind }, true);
                                }
                            }
                        }

                        if (rTextCellTemplate is ReportDBCell)
                        {
                            var rDBCellTemplate = (ReportDBCell)rTextCellTemplate;

                            if (rDBCellTemplate.FieldName == "FIRM_RUK" || rDBCellTemplate.FieldName == "RUK" || rDBCellTemplate.FieldName == "VIK_RUK")
                            {
                                // Director-code fields (FIRM_RUK, RUK, VIK_RUK): on excise NN
                                // forms a replacing point anchor at the left edge for Near, at the
                                // right edge for Far and Center, the whole cell otherwise; on
                                // other NN forms and on ZvitMO forms a non-replacing whole-cell
                                // anchor; other forms add no anchor but still set prevSignerKind.
                                if (isNewNaklForm)
                                {
                                    if (isExciseNaklForm)
                                    {
                                        if (rTextCellTemplate.Format.Alignment == StringAlignment.Near)
                                        {
                                            InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, 0, cellHeight) { Kind = StampKind.DirSign }, true);
                                        }
                                        else if (rTextCellTemplate.Format.Alignment == StringAlignment.Far)
                                        {
                                            InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left + cellWidth, top, 0, cellHeight) { Kind = StampKind.DirSign }, true);
                                        }
                                        else if (rTextCellTemplate.Format.Alignment == StringAlignment.Center)
                                        {
                                            InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left + cellWidth, top, 0, cellHeight) { Kind = StampKind.DirSign }, true);
                                        }
                                        else
                                        {
                                            InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, cellWidth, cellHeight) { Kind = StampKind.DirSign }, true);
                                        }
                                    }
                                    else
                                    {
                                        InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, cellWidth, cellHeight) { Kind = StampKind.DirSign }, false);
                                    }
                                }
                                else if(isZvitMOForm)
                                {
                                    InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, cellWidth, cellHeight) { Kind = StampKind.DirSign }, false);
                                }
                                prevSignerKind = StampKind.DirSign;
                            }
                            else if (rDBCellTemplate.FieldName == "FIRM_BUH" || rDBCellTemplate.FieldName == "BUH")
                            {
                                // FIRM_BUH and BUH add a non-replacing BuhSign anchor on NN and
                                // ZvitMO forms only, and set prevSignerKind in every case.
                                if (isNewNaklForm)
                                {
                                    InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, cellWidth, cellHeight) { Kind = StampKind.BuhSign }, false);
                                }
                                else if(isZvitMOForm)
                                {
                                    InsertImageBaseElement(imageBaseElements, new StampsBaseElement(left, top, cellWidth, cellHeight) { Kind = StampKind.BuhSign }, false);
                                }
                                prevSignerKind = StampKind.BuhSign;
                            }
                            else if (rDBCellTemplate.FieldName == "FIZ" && isPhysForm && !string.IsNullOrEmpty(value))
                            {
                                // FizFake is recorded only on physical-person forms when the FIZ
                                // text is non-empty; value holds the text DoPaintPdfCell produced
                                // through its ref parameter.
                                prevSignerKind = StampKind.FizFake;
                            }
                        }
                    }

                    if (rCellTemplate is ReportImageCell) //Обработка изображений
                    {
                        var rImageCellTemplate = (ReportImageCell)rCellTemplate;
                        // Cells whose FileName contains one of the three sign names, or that are
                        // marked IsSign, are not drawn as plain images; others are queued with
                        // left at OffsetX plus margin and top at OffsetY plus the row's stored Y.
                        if (!(rImageCellTemplate.FileName.Contains("IMGBUHSIGN") || rImageCellTemplate.FileName.Contains("IMGDIRSIGN") ||
                            rImageCellTemplate.FileName.Contains("IMGPREDSTAMP") || rImageCellTemplate.IsSign))
                        {
                            float _X = rImageCellTemplate.OffsetX + shemaMargin.Left;
                            float _Y = rImageCellTemplate.OffsetY + rDataRow.Y;
                            imagesToDrawPerPage.Add(new ImageDrawCellInfo() { _ImageCell = rImageCellTemplate, _LeftC = _X, _TopC = _Y, _WidthC = rImageCellTemplate.Width });
                        }
                    }
                }
                // Added after all cells, so every cell of a row shares the same top.
                sumHeightTotal += rDataRow.Height;
            }

            //после вывода всех ячеек - рисуем номер страниц и рисунки-картинки
            PdfDrawPageNumbers(report, page, currentPageCanvas, skiaSharp);

            // Images are drawn last so they cover text and borders.
            PdfDrawReportImages(report, page, currentPageCanvas, formType, imageBaseElements, signImages, imagesToDrawPerPage);
        }

        /// <summary>
        /// Collects image placements in inches (signer images on matching anchors, queued cell
        /// images, status stamps on the first page), merges overlapping ones into single bitmaps,
        /// then encodes and draws each on the page canvas. Bitmaps made here are disposed at the
        /// end; signer images stay owned by the report.
        /// </summary>
        private static void PdfDrawReportImages(Report report, int page, SKCanvas currentPageCanvas, FormType formType, List<StampsBaseElement> imageBaseElements, List<SignImageInfo> signImages, List<ImageDrawCellInfo> customImagesToDraw)
        {
            var images = new List<StampImage>();

            var disposes = new List<IDisposable>();
            var imagesToPrint = new Dictionary<StampKind, List<System.Drawing.Image>>();

            // When the report has no signer images they are built from signImages and stored on
            // the report, so later pages reuse them.
            if (report.SignerImages == null || report.SignerImages.Count == 0)
            {
                if (signImages != null)
                {
                    foreach (var sign in signImages)
                    {
                        if (sign.ImageData != null)
                        {
                            List<System.Drawing.Image> tmp;
                            if (!imagesToPrint.TryGetValue(sign.Kind, out tmp))
                            {
                                tmp = new List<System.Drawing.Image>();
                                imagesToPrint.Add(sign.Kind, tmp);
                            }
                            // The MemoryStream stays open because a GDI+ Bitmap reads from its
                            // stream for its whole lifetime.
                            tmp.Add(new System.Drawing.Bitmap(new MemoryStream(sign.ImageData)));
                        }
                    }
                    report.SignerImages = imagesToPrint;
                }
            }

            //Если в настоящее время нужно печатать подписи
            if (report.PrintSignImages && report.SignerImages != null)
            {
                // For each signer kind, every anchor sharing a flag receives every image of that
                // kind, so two matching anchors draw the image twice.
                if (imageBaseElements.Count > 0)
                {
                    foreach (var imageWithKind in report.SignerImages)
                    {
                        //нашли подходящие элементы Imagebase  на текущую страницу
                        StampsBaseElement curElem = null;

                        foreach (var el in imageBaseElements)
                        {
                            if ((el.Kind & imageWithKind.Key) != 0)
                            {
                                curElem = el;
                                foreach (var image in imageWithKind.Value)
                                {
                                    var dpiX = image.HorizontalResolution;
                                    var dpiY = image.VerticalResolution;

                                    // MakeTransparent changes the report's own Bitmap in place, so
                                    // later pages see the changed image.
                                    if (image is Bitmap)
                                        ((Bitmap)(image as Bitmap)).MakeTransparent();

                                    // Physical size in inches from pixels and resolution: 300
                                    // pixels at 150 dpi gives 2 inches.
                                    var width = (float)image.Width / dpiX;
                                    var height = (float)image.Height / dpiY;

                                    System.Drawing.RectangleF r;

                                    float BIAS_ST_Y = (float)height / 4.0f;
                                    // Stamp anchors centre the image horizontally, and vertically
                                    // too except on excise forms, where its top meets the anchor
                                    // top. Other kinds start at the anchor corner, and outside NN
                                    // forms are lifted by three quarters of the height. Example:
                                    // height 0.8 gives Y = top − 0.8 + 0.2 = top − 0.6.
                                    if ((curElem.Kind & StampKind.Stamp) != 0)
                                    {
                                        r = new System.Drawing.RectangleF(curElem.LTCorner.X + ((curElem.ElemSize.Width - width) / 2), curElem.LTCorner.Y + ((formType & FormType.ExciseForm) == 0 ? ((curElem.ElemSize.Height - height) / 2) : 0), width, height);
                                    }
                                    else
                                    {
                                        r = new System.Drawing.RectangleF(curElem.LTCorner.X, curElem.LTCorner.Y - ((formType & FormType.NaklForm) != 0 ? 0 : height) + ((formType & FormType.NaklForm) != 0 ? 0 : BIAS_ST_Y), width, height);
                                    }

                                    var pageSize = report.Shema.PageSize[page - 1];

                                    var w_off = 0f;
                                    var h_off = 0f;
                                    //в PDF допускаем выход на половину полей страницы
                                    var marginLeft = report.Shema.Margin.Left / 2f;
                                    // Images may reach halfway into each margin and no further: a
                                    // right or bottom edge past the limit is pulled back,
                                    // otherwise a left or top edge inside half the margin is
                                    // pushed in. Example: page 8.27 and right margin 0.8 give a
                                    // limit of 7.87; X 7.5 with width 0.8 ends at 8.3 and moves by
                                    // −0.43.
                                    var marginRight = report.Shema.Margin.Right / 2f;
                                    var marginTop = report.Shema.Margin.Top / 2f;
                                    var marginBottom = report.Shema.Margin.Bottom / 2f;
                                    //уходим за правую границу
                                    if (r.X + r.Width > (pageSize.Width - marginRight))
                                    {
                                        w_off = ((pageSize.Width - marginRight) - (r.X + r.Width));
                                    }
                                    //уходим за левую границу
                                    else if (r.X < marginLeft)
                                    {
                                        w_off = marginLeft - r.X;
                                    }

                                    if (r.Y + r.Height > (pageSize.Height - marginBottom))
                                    {
                                        h_off = ((pageSize.Height - marginBottom) - (r.Y + r.Height));
                                    }
                                    else if (r.Y < marginTop)
                                    {
                                        h_off = marginTop - r.Y;
                                    }

                                    if (w_off != 0 || h_off != 0)
                                    {
                                        r.Offset(w_off, h_off);
                                    }

                                    images.Add(
                                        new StampImage()
                                        {
                                            Img = image,
                                            X = r.X,
                                            Y = r.Top,
                                            Width = r.Width,
                                            Height = r.Height
                                        }
                                    );
                                }
                            }
                        }
                    }
                }
            }

            //печать пользовательских картинок
            if (customImagesToDraw != null)
            {
                foreach (var imageInfo in customImagesToDraw)
                {
                    // Queued cell images are drawn at their queued width, with height kept to the
                    // aspect ratio: width 1.5 for a 300×100-pixel image gives 0.5.
                    if (imageInfo._ImageCell.FileBuff != null)
                    {
                        var image = new Bitmap(new MemoryStream(imageInfo._ImageCell.FileBuff));

                        float imgWidth = image.Width;
                        float imgHeight = image.Height;
                        disposes.Add(image);

                        images.Add(
                            new StampImage()
                            {
                                Img = image,
                                X = imageInfo._LeftC,
                                Y = imageInfo._TopC,
                                Width = imageInfo._WidthC,
                                Height = imageInfo._WidthC / imgWidth * imgHeight
                            }
                        );
                    }
                }
            }

            // Status stamps appear on page 1, or on page 2 when PageFlagsEnabled since
            // DrawAllToPdf then starts at page 2; their Y is shifted down by the top margin.
            if (report.PrintImageStamp && (page == 1 || ((page == 2) && report.PageFlagsEnabled)))
            {
                foreach (var stampObject in GetStampImages(report, page))
                {
                    images.Add(new StampImage
                    {
                        Img = stampObject.Img,
                        X = stampObject.X,
                        Y = Convert.ToSingle(report.Shema.Margin.Top + stampObject.Y),
                        Width = stampObject.Img.Width / stampObject.Img.HorizontalResolution,
                        Height = stampObject.Img.Height / stampObject.Img.VerticalResolution,
                    });
                }
            }

            #region Собираем отчет по частям
            // CombineImages empties images, so only images2 is used from here; bitmaps it made
            // join the dispose list.
            var images2 = CombineImages(images, out var disposes2);
            if (disposes2 != null && disposes2.Count > 0)
                disposes.AddRange(disposes2);
            #endregion

            foreach (var img in images2)
            {
                // Each image is saved in its own format when an encoder exists, else as PNG, and
                // the decoded opacity picks the output: opaque images are re-encoded as JPEG at
                // quality 100, images with transparency stay PNG.
                var encoder = GetImageEncoder(img.Img.RawFormat);

                var encodedImageFormat = SKEncodedImageFormat.Png;
                byte[] imageData = null;

                using (var memStream = new MemoryStream())
                {
                    img.Img.Save(memStream, encoder != null ? img.Img.RawFormat : ImageFormat.Png);
                    imageData = memStream.ToArray();
                    memStream.Seek(0, SeekOrigin.Begin);

                    using (var managedStream = new SkiaSharp.SKManagedStream(memStream))
                    {
                        using (var codec = SKCodec.Create(managedStream))
                        {
                            if (codec != null)
                            {
                                if (codec.Info.IsOpaque)
                                {
                                    encodedImageFormat = SKEncodedImageFormat.Jpeg;
                                }
                            }
                        }
                    }
                }

                // The bytes are decoded and re-encoded through SkiaSharp into an SKImage; its
                // destination rectangle is turned from inches into points.
                using (var decodedImage = SKBitmap.Decode(imageData))
                {
                    var encodeBmp = decodedImage.Encode(encodedImageFormat, 100);
                    using (var skImage = SkiaSharp.SKImage.FromEncodedData(encodeBmp))
                    {
                        currentPageCanvas.DrawImage(skImage,
                            new SKRect
                            {
                                Left = img.X * 72,
                                Top = img.Y * 72,
                                Right = (img.X + img.Width) * 72,
                                Bottom = (img.Y + img.Height) * 72,
                            }
                            );
                    }
                }
            }

            // Only images made in this method are disposed; signer images stay alive in
            // report.SignerImages.
            foreach (var img in disposes)
            {
                img.Dispose();
            }
        }

        /// <summary>
        /// Draws the page label right-aligned at the right margin with its baseline one measured
        /// text height above the page bottom. With PageFlagsEnabled the label is page − 1, so page
        /// 2 prints "1"; page 1 gets a number only when PrintFirstPageNumber is set.
        /// </summary>
        private static void PdfDrawPageNumbers(Report report, int page, SKCanvas currentPageCanvas, SkiaSharpFonts skiaSharp)
        {
            if (report.PageNumbersOnPrint)
            {
                if (page > 1 || report.PrintFirstPageNumber) //номер первой страницы выводится только по условию
                {
                    var pageMargin = report.Shema.Margin;

                    var pageWidth = report.Shema.PageSize[page - 1].Width;
                    var pageHeight = report.Shema.PageSize[page - 1].Height;

                    /*Regard to the page flag option PDF print mode*/
                    var extAreaTemplate = (page - 1).ToString();
                    if (!report.PageFlagsEnabled)
                        extAreaTemplate = page.ToString();

                    var paint = GetPdfFont(skiaSharp, "Times New Roman", 9.75f, true, false, false, false, false);
                    paint.TextAlign = SKTextAlign.Right;

                    var extAreaTemplateRect = new SKRect();
                    paint.MeasureText(page.ToString(), ref extAreaTemplateRect);

                    currentPageCanvas.DrawText(extAreaTemplate, ((pageWidth - pageMargin.Right) * 72), ((pageHeight * 72) - extAreaTemplateRect.Height), paint);
                }
            }
        }

        /// <summary>
        /// Draws each status stamp at its X and Y in inches, letting GDI+ size it from its own
        /// resolution; the StampImage Width and Height are not read.
        /// </summary>
        static void DrawStampImages(Report report, int page, System.Drawing.Graphics g)
        {
            var images = GetStampImages(report, page);
            if (images != null)
            {
                foreach (var img in images)
                {
                    g.DrawImage(img.Img, img.X, img.Y);
                }
            }
        }

        /// <summary>
        /// Repeatedly takes the last image off the input list, finds the first remaining result
        /// entry it intersects, merges the pair into one StampImage and puts the merge back into
        /// the result. A contained image is painted into a copy of the containing bitmap; a partial
        /// overlap gets a new 32-bit bitmap covering the union at the taken image's resolution. The
        /// input list ends empty; a list of fewer than two images is returned as it is with nothing
        /// created.
        /// </summary>
        static List<StampImage> CombineImages(List<StampImage> images, out List<IDisposable> createdImages)
        {
            createdImages = new List<IDisposable>();
            if (images.Count < 2)
                return images;

            var result = new List<StampImage>(images);

            do
            {
                var curr = images[images.Count - 1];
                images.RemoveAt(images.Count - 1);
                result.Remove(curr);
                foreach (var item in result)
                {
                    RectangleF rc1 = new RectangleF
                    {
                        X = curr.X,
                        Y = curr.Y,
                        Width = curr.Width,
                        Height = curr.Height
                    };
                    RectangleF rc2 = new RectangleF
                    {
                        X = item.X,
                        Y = item.Y,
                        Width = item.Width,
                        Height = item.Height
                    };
                    if (rc1.IntersectsWith(rc2))
                    {
                        // When one rectangle holds the other, the inner image is painted into a
                        // copy of the outer image's bitmap. The copy is handed back through
                        // createdImages so the caller can dispose it after drawing.
                        if (rc1.Contains(rc2))
                        {
                            curr = new StampImage
                            {
                                Img = CopyImage(curr.Img, createdImages),
                                X = curr.X,
                                Y = curr.Y,
                                Width = curr.Width,
                                Height = curr.Height
                            };
                            DrawImageInto(curr.Img, item,
                                item.X - curr.X, item.Y - curr.Y, item.Width, item.Height);
                        }
                        else if (rc2.Contains(rc1))
                        {
                            var outerImg = CopyImage(item.Img, createdImages);
                            DrawImageInto(outerImg, curr,
                                curr.X - item.X, curr.Y - item.Y, curr.Width, curr.Height);
                            curr = new StampImage
                            {
                                Img = outerImg,
                                X = item.X,
                                Y = item.Y,
                                Width = item.Width,
                                Height = item.Height
                            };
                        }
                        else
                        {
                            var union = RectangleF.Union(rc1, rc2);

                            // Union size in inches times resolution gives pixels, truncated: 2.5
                            // inches at 96 dpi gives 240.
                            Bitmap bmp = new Bitmap((int)(union.Width * curr.Img.HorizontalResolution), (int)(union.Height * curr.Img.VerticalResolution), PixelFormat.Format32bppArgb);
                            float minX = Math.Min(curr.X, item.X),
                                    minY = Math.Min(curr.Y, item.Y);
                            createdImages.Add(bmp);
                            bmp.SetResolution(curr.Img.HorizontalResolution, curr.Img.VerticalResolution);
                            CombineImagesInto(bmp, curr,
                                curr.X - minX, curr.Y - minY, curr.Width, curr.Height,
                                item, item.X - minX, item.Y - minY, item.Width, item.Height);
                            curr = new StampImage
                            {
                                Img = bmp,
                                X = union.X,
                                Y = union.Y,
                                Width = union.Width,
                                Height = union.Height
                            };
                        }
                        result.Remove(item);
                        break;
                    }
                }
                // The merge goes back into result but not into images, so it is never taken again,
                // though later images can still merge into it.
                result.Add(curr);
            }
            while (images.Count > 0);

            return result;
        }

        /// <summary>
        /// Redraws source into a new 32-bit ARGB bitmap of the same pixel size and resolution, so
        /// the original is never painted over; the copy is listed in createdImages for disposal.
        /// </summary>
        private static Bitmap CopyImage(System.Drawing.Image source, List<IDisposable> createdImages)
        {
            var copy = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            copy.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            using (Graphics graph = Graphics.FromImage(copy))
                graph.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
            createdImages.Add(copy);
            return copy;
        }

        /// <summary>
        /// Paints both images onto canvas; positions and sizes are inches from the canvas origin,
        /// turned into pixels with the canvas resolution, with positions truncated to whole pixels.
        /// </summary>
        static void CombineImagesInto(System.Drawing.Image canvas, StampImage img1, float x1, float y1, float width1, float height1, StampImage img2, float x2, float y2, float width2, float height2)
        {
            using (Graphics graph = Graphics.FromImage(canvas))
            {
                graph.DrawImage(img1.Img, (int)(x1 * canvas.HorizontalResolution), (int)(y1 * canvas.VerticalResolution),
                    width1 * canvas.HorizontalResolution, height1 * canvas.VerticalResolution);
                graph.DrawImage(img2.Img, (int)(x2 * canvas.HorizontalResolution), (int)(y2 * canvas.VerticalResolution),
                    width2 * canvas.HorizontalResolution, height2 * canvas.VerticalResolution);
            }
        }

        /// <summary>
        /// Single-image form of CombineImagesInto, with the same inch-to-pixel conversion.
        /// </summary>
        static void DrawImageInto(System.Drawing.Image canvas, StampImage img, float x, float y, float width, float height)
        {
            using (Graphics graph = Graphics.FromImage(canvas))
            {
                graph.DrawImage(img.Img, (int)(x * canvas.HorizontalResolution), (int)(y * canvas.VerticalResolution),
                    width * canvas.HorizontalResolution, height * canvas.VerticalResolution);
            }
        }

        /// <summary>
        /// Stacks up to three status images down the right edge, each inset from the right by the
        /// right margin, which also serves as the top offset and as the gap before each later
        /// image. Example with right margin 0.5 and a 1-inch StatusStamp: the stamp sits at Y 0.5,
        /// y becomes 1.0, and StatusStampPerson starts at 1.5, right below the stamp.
        /// </summary>
        static List<StampImage> GetStampImages(Report report, int page)
        {
            var images = new List<StampImage>();
            var rightOffset = report.Shema.Margin.Right;
            var y = 0f;

            if (report.StatusStamp != null)
            {
                images.Add(new StampImage
                {
                    Img = report.StatusStamp,
                    X = report.Shema.PageSize[page - 1].Width - (report.StatusStamp.Width) / (report.StatusStamp.HorizontalResolution) - rightOffset,
                    Y = rightOffset,
                });
                y = report.StatusStamp.Height / report.StatusStamp.VerticalResolution;
            }
            if (report.StatusStampPerson != null)
            {
                y += rightOffset;
                images.Add(new StampImage
                {
                    Img = report.StatusStampPerson,
                    X = report.Shema.PageSize[page - 1].Width - (report.StatusStampPerson.Width) / (report.StatusStampPerson.HorizontalResolution) - rightOffset,
                    Y = y,
                });
                y += report.StatusStampPerson.Height / report.StatusStampPerson.VerticalResolution;
            }
            if (report.StatusTrash != null)
            {
                y += rightOffset;
                images.Add(new StampImage
                {
                    Img = report.StatusTrash,
                    X = report.Shema.PageSize[page - 1].Width - (report.StatusTrash.Width) / (report.StatusTrash.HorizontalResolution) - rightOffset,
                    Y = y,
                });
            }
            return images;
        }

        /// <summary>
        /// Merges a new anchor into the page's list, scanning from the newest entry back. On a
        /// shared kind a non-absolute new anchor is dropped if the entry is absolute or high
        /// priority; a replacing non-absolute anchor takes the slot of a non-absolute entry; an
        /// absolute anchor removes non-absolute entries and keeps scanning. Anything not dropped or
        /// placed is appended. Example: a DirSign field anchor inserted without replace, then a
        /// DirSign caption with replace: the caption takes the field anchor's slot.
        /// </summary>
        private static void InsertImageBaseElement(List<StampsBaseElement> imageBaseElements, StampsBaseElement element, bool replace)
        {
            if (replace)
                element.HighPrioriry = true;

            for (int i = imageBaseElements.Count - 1; i >= 0; i--)
            {
                // When the entry carries the Undefined flag, an absolute new anchor replaces it,
                // otherwise the entry takes the new kind, and the scan stops.
                if ((imageBaseElements[i].Kind & StampKind.Undefined) != 0)
                {
                    if (element.AbsPriority)
                        imageBaseElements[i] = element;
                    else
                        imageBaseElements[i].Kind = element.Kind;
                    return;
                }
                if ((imageBaseElements[i].Kind & element.Kind) != 0)
                {
                    if (imageBaseElements[i].AbsPriority && !element.AbsPriority)
                        return;
                    if (imageBaseElements[i].HighPrioriry && !element.AbsPriority)
                        return;
                    if (replace && !imageBaseElements[i].AbsPriority && !element.AbsPriority)
                    {
                        imageBaseElements[i] = element;
                        return;
                    }
                    if (!imageBaseElements[i].AbsPriority && element.AbsPriority)
                        imageBaseElements.RemoveAt(i);
                }
            }
            imageBaseElements.Add(element);
        }

        /// <summary>
        /// Выводит текст ячейки на страницу PDF документа
        /// </summary>
        /// <param name="skiaSharp"></param>
        /// <param name="skDocument"></param>
        /// <param name="currentPageCanvas"></param>
        /// <param name="report"></param>
        /// <param name="page"></param>
        /// <param name="dataRow"></param>
        /// <param name="cell"></param>
        /// <param name="Value"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="printDocRek"></param>
        static void DoPaintPdfCell(SkiaSharpFonts skiaSharp, SKDocument skDocument, SKCanvas currentPageCanvas,
            Report report, int page, ReportDataRow dataRow, ReportCell cell,
            ref string Value, float left, float top, float width, float height, bool? printDocRek, ref float totalRowOffsetX)
        {
            // Draws one text cell on the PDF canvas and returns its text through Value, which
            // MakePdf reads for the FIZ check; other cells draw nothing and leave Value as it was.
            // The rectangle is shrunk by margins in inches, turned into points and filled by
            // SkiaSharpUtils.DrawScaledToFit. totalRowOffsetX grows by the cell width and jumps
            // forward to the cell's OffsetX when that lies further right.
            RectangleF r = new RectangleF(left, top, width, height);

            if (cell is ReportTextCell)
            {
                ReportTextCell rcell = (ReportTextCell)cell;
                // Opaque white cells are hidden unless printDocRek is true and the field is REP_KS
                // or FIRM_EDRPOU; a hidden cell returns before Value and totalRowOffsetX change.
                if (rcell.BrushColor == WHITE_NOTRANSPARENT)
                {
                    //Вывод шрифта печатной цифры с цветом белый только в ИЗВЕЩЕНИИ
                    bool exit = true;

                    if (cell is ReportDBCell)
                    {
                        var rDBCell = ((ReportDBCell)cell);
                        if (printDocRek.HasValue)
                        {
                            if (printDocRek.Value)
                            {
                                if (rDBCell.FieldName == "REP_KS" || rDBCell.FieldName == "FIRM_EDRPOU")
                                {
                                    exit = false;
                                }
                            }
                        }
                    }
                    if (exit)
                        return;
                }

                Value = rcell.GetText();

                // The Value draw hook may change the text through the ref parameter.
                PageView.PdfDrawCell(EnumDrawType.Value, report, page, dataRow, cell, ref Value);

                var Text = Value;

                StringFormat absFormat = rcell.Format;
                // FormatFlags is replaced rather than combined; vertical cells then add
                // DirectionVertical and pass vertDir to the fitter.
                absFormat.FormatFlags = StringFormatFlags.NoClip;

                var vertDir = false;
                if (rcell.VerticalDirection)
                {
                    absFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
                    vertDir = true;
                }

                // Non-DB cells turn '|' into line breaks and apply only their margins; DB cells
                // also get a fixed inset of 0.01/0.72, about 0.0139 inch, on left and right before
                // their margins.
                if (!(cell is ReportDBCell))
                {
                    Text = Text.Replace("|", "\r\n");
                    if (rcell.MarginLeft > 0)
                    {
                        r.X += rcell.MarginLeft;
                        try { r.Width -= rcell.MarginLeft; }
                        catch { r.Width = 0; }
                    }
                    if (rcell.MarginTop > 0)
                    {
                        r.Y += rcell.MarginTop;
                        r.Height -= rcell.MarginTop;
                    }
                    if (rcell.MarginRight > 0)
                        r.Width -= rcell.MarginRight;
                    if (rcell.MarginBottom > 0)
                        r.Height -= rcell.MarginBottom;
                }
                else
                {
                    //Отступ по умолчанию
                    float dIN = 0.01f / 0.72f;
                    r.X += dIN;
                    r.Width -= 2 * dIN;

                    if (((ReportDBCell)cell).MarginLeft > 0)
                    {
                        r.X += ((ReportDBCell)cell).MarginLeft;
                        try { r.Width -= ((ReportDBCell)cell).MarginLeft; }
                        catch { r.Width = 0; }
                    }
                    if (((ReportDBCell)cell).MarginTop > 0)
                    {
                        r.Y += ((ReportDBCell)cell).MarginTop;
                        r.Height -= ((ReportDBCell)cell).MarginTop;
                    }
                    if (((ReportDBCell)cell).MarginRight > 0)
                        r.Width -= ((ReportDBCell)cell).MarginRight;
                    if (((ReportDBCell)cell).MarginBottom > 0)
                        r.Height -= ((ReportDBCell)cell).MarginBottom;
                }

                //чтобы не было глюков с отображением пустых пробелов
                if (!String.IsNullOrEmpty(Text) && (Text.Trim()).Length == 0)
                {
                    // Whitespace-only text draws nothing and also skips the offset update below;
                    // null text becomes empty instead.
                    return;
                }

                Text = Text ?? "";

                // Inches to PDF points; the paint's TextSize is scaled by the same 72 below.
                r.X *= 72;
                r.Y *= 72;
                r.Width *= 72;
                r.Height *= 72;

                var paint = GetPdfFont(skiaSharp, rcell.Font, false);

                // The cell's brush colour, alpha included, replaces the default black.
                paint.Color = new SKColor(rcell.BrushColor.R, rcell.BrushColor.G, rcell.BrushColor.B, rcell.BrushColor.A);

                paint.TextSize = paint.TextSize * 72f;
                // NoPrintValue empties the text, but the cell still advances totalRowOffsetX.
                if(cell.NoPrintValue) {
                    Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(Text))
                {
                    //убираем табуляцию если есть
                    Text = Regex.Replace(Text, @"\t", " ");

                    // Horizontal alignment maps to SKTextAlign; LineAlignment goes separately to
                    // the fitter for vertical placement.
                    switch (absFormat.Alignment)
                    {
                        case StringAlignment.Center:
                            paint.TextAlign = SKTextAlign.Center;
                            break;
                        case StringAlignment.Far:
                            paint.TextAlign = SKTextAlign.Right;
                            break;
                        case StringAlignment.Near:
                            paint.TextAlign = SKTextAlign.Left;
                            break;
                    }

                    SkiaSharpUtils.DrawScaledToFit(currentPageCanvas, Text, r, paint, absFormat.LineAlignment, vertDir);
                }

                totalRowOffsetX = totalRowOffsetX + width;

                // Rounded to five decimals so float noise does not cause a jump. Example: offset 0
                // plus width 1.2 gives 1.2; a cell at OffsetX 1.5 moves it to 1.5.
                if ((Math.Round(rcell.OffsetX, 5) > Math.Round(totalRowOffsetX, 5)))
                {
                    totalRowOffsetX = rcell.OffsetX;
                }
            }
        }


        /// <summary>
        /// Renders a page for screen into bmp at dpi scaled by ReportZoom, replacing the bitmap
        /// with one of the same pixel format when its size differs, so callers must use the bitmap
        /// returned through ref. The background is white or the tiled image; InternalDraw then runs
        /// in screen mode with zero margins, and the row buttons are drawn on top.
        /// </summary>
        public static void Draw(ref Bitmap bmp, Report report, int page, int dpi, bool? printDocRek, DelegateReportDrawCell onDrawCell, List<ExtentionObject> extObjs, System.Drawing.Image tileImage, bool darkBk, bool viewAsBlank = false)
        {
            int newDpi = System.Convert.ToInt32(Math.Ceiling(report.ReportZoom * dpi));
            int width = (int)Math.Floor(report.Shema.PageSize[page - 1].Width * newDpi);
            int height = (int)Math.Floor(report.Shema.PageSize[page - 1].Height * newDpi);
            if (width != bmp.Width || height != bmp.Height)
                bmp = new Bitmap(width, height, bmp.PixelFormat);

            // Setting the resolution to the zoomed dpi makes GDI+ inch units map to this bitmap's
            // pixels.
            bmp.SetResolution(newDpi, newDpi);

            Graphics g = Graphics.FromImage(bmp);
            if (tileImage == null)
            {
                g.Clear(Color.White);
            }
            else
            {
                using (TextureBrush tbrush = new TextureBrush(tileImage))
                    g.FillRectangle(tbrush, new Rectangle(new Point(0, 0), bmp.Size));
            }

            g.PageUnit = GraphicsUnit.Inch;
            g.TextRenderingHint = TextRenderingHint.SystemDefault;

            InternalDraw(g, report, page, newDpi, onDrawCell, printDocRek, false, 0, 0, report.PrDpi, -1, viewAsBlank);

            DrawAuxiliaryButtons(extObjs, g, newDpi);

            g.Flush();
            g.Dispose();
        }

        /// <summary>
        /// Passes the unzoomed dpi on, since the ref overload applies ReportZoom itself; the bitmap
        /// made here already has that size, so it is not replaced.
        /// </summary>
        public static Bitmap Draw(Report report, int page, int dpi, bool? printDocRek, DelegateReportDrawCell onDrawCell, List<ExtentionObject> extObjs, System.Drawing.Image tileImage, bool darkBk)
        {
            int newDpi = System.Convert.ToInt32(Math.Ceiling(report.ReportZoom * dpi));
            Bitmap bmp = new Bitmap((int)Math.Floor(report.Shema.PageSize[page - 1].Width * newDpi), (int)Math.Floor(report.Shema.PageSize[page - 1].Height * newDpi));

            Draw(ref bmp, report, page, dpi, printDocRek, onDrawCell, extObjs, tileImage, darkBk);
            return bmp;
        }

        /// <summary>
        /// Отрисовывает расширенные объекты на уже готовом изображении информационной области.
        /// </summary>
        /// <param name="img"></param>
        /// <param name="extObjs"></param>
        public static void DrawExtensionObjects(System.Drawing.Image img, int dpi, List<ExtentionObject> extObjs)
        {
            // Draws only the row buttons onto an existing image in inch units; a null image is
            // ignored.
            if (img == null) return;
            Graphics g = Graphics.FromImage(img);
            g.PageUnit = GraphicsUnit.Inch;

            DrawAuxiliaryButtons(extObjs, g, dpi);
    
            g.Flush();
            g.Dispose();
        }

        /// <summary>
        /// Отрисовывает кнопки которые находятся над объектами, что добавляют или удаляют колонки и строки.
        /// Кнопки отрисовываются с постоянным бордюром - 1 пиксель
        /// </summary>
        /// <param name="extObjs"></param>
        /// <param name="g"></param>
        /// <param name="dpi"></param>
        private static void DrawAuxiliaryButtons(List<ExtentionObject> extObjs, Graphics g, int dpi)
        {
            // Draws each visible insert or remove row button as a filled square whose side is its
            // Width, with a one-pixel border from a pen 1/dpi inch wide, and its Text in bold
            // Courier New. Text x is Left + (Width − 0.130)/2: Width 0.2 gives Left + 0.035. A
            // null list draws nothing.
            if (extObjs == null) return;
            foreach (ExtentionObject extObj in extObjs)
            {
                if (extObj.draw)
                {
                    if (extObj.Type == ExtentionObjectType.InsertTableRow || extObj.Type == ExtentionObjectType.RemoveTableRow)
                    {
                        g.FillRectangle(SystemBrushes.Control,
                            extObj.Left,
                            extObj.Top,
                            extObj.Width,
                            extObj.Width);

                        var pen = new Pen(SystemColors.ControlDarkDark);
                        pen.Width = 1f / dpi;
                        g.DrawLine(pen,
                            extObj.Left,
                            extObj.Top,
                            extObj.Left + extObj.Width,
                            extObj.Top);
                        g.DrawLine(pen,
                            extObj.Left,
                            extObj.Top,
                            extObj.Left,
                            extObj.Top + extObj.Width);
                        g.DrawLine(pen,
                            extObj.Left + extObj.Width,
                            extObj.Top,
                            extObj.Left + extObj.Width,
                            extObj.Top + extObj.Width);
                        g.DrawLine(pen,
                            extObj.Left,
                            extObj.Top + extObj.Width,
                            extObj.Left + extObj.Width,
                            extObj.Top + extObj.Width);
                        pen.Dispose();

                        g.DrawString(extObj.Text,
                            GetExtentionFont(true),
                            SystemBrushes.ControlText,
                            (float)extObj.Left + (extObj.Width - 0.130f) / 2,
                            (float)extObj.Top + 0.5f / dpi);
                    }
                }
            }
        }

        /// <summary>
        /// очищает фон объектов расширенного отчета
        /// </summary>
        /// <param name="img"></param>
        /// <param name="dpi"></param>
        /// <param name="extObjs"></param>
        public static void ClearExtensionObject(System.Drawing.Image img, int dpi, List<ExtentionObject> extObjs, Color col)
        {
            // Erases visible row buttons by filling each square one pixel larger on every side
            // with col. Example at 96 dpi: coef is about 0.0104 inch, so a 0.2-inch button clears
            // about 0.221 inch. extObjs must not be null here.
            if (img == null) return;
            Graphics g = Graphics.FromImage(img);
            g.PageUnit = GraphicsUnit.Inch;

            foreach (ExtentionObject extObj in extObjs)
            {
                if (extObj.draw)
                {
                    if (extObj.Type == ExtentionObjectType.InsertTableRow || extObj.Type == ExtentionObjectType.RemoveTableRow)
                    {
                        float coef = 1f / dpi;

                        using (var brush = new SolidBrush(col))
                        g.FillRectangle(brush,
                                        extObj.Left - coef,
                                        extObj.Top - coef,
                                        extObj.Width + 2 * coef,
                                        extObj.Width + 2 * coef);
                    }
                }
            }

            g.Flush();
            g.Dispose();
        }

        /// <summary>
        /// Выводит HTML поток отчета
        /// </summary>
        /// <param name="report"></param>
        /// <param name="onGetTextCell"></param>
        public static string ReportToHTML(Report report, int page, int dpi, DelegateReportGetTextCell onGetTextCell)
        {
            // Emits every data row as its own one-row table, with the row height and cell widths
            // in whole pixels at dpi, border and font class names per cell, and each text cell's
            // alignment and point size as attributes; the text hook may replace each cell's text.
            // A non-breaking space after the text keeps empty cells from collapsing, and the font
            // size uses the invariant culture so its decimal separator is a dot.
            StringBuilder sb = new StringBuilder();

            for (int row = 0; row < report.DataRow.Count; row++)
            {
                ReportRow rRow = report.DataRow[row].RowTemplate;

                sb.AppendFormat("<table class=\"table_fix\" cellpadding=\"0\" cellspacing=\"0\"><tr style=\"height:{0}px;\">\n",
                    (int)(Math.Floor(rRow.Height * dpi)));

                for (int col = 0; col < rRow.Cells.Count; col++)
                {
                    ReportCell rCellTemplate = rRow.Cells[col];

                    string style = "";

                    if (rCellTemplate.BorderLeftWidth != 0) style = style + ((style != "") ? " " : "") + @"border_left";
                    if (rCellTemplate.BorderBottomWidth != 0) style = style + ((style != "") ? " " : "") + "border_bottom";
                    if (rCellTemplate.BorderRigthWidth != 0) style = style + ((style != "") ? " " : "") + @"border_right";
                    if (rCellTemplate.BorderTopWidth != 0) style = style + ((style != "") ? " " : "") + @"border_top";

                    string text = "";
                    string attr = "";
                    if (rCellTemplate is ReportTextCell)
                    {
                        ReportTextCell rTextCellTemplate = (ReportTextCell)rCellTemplate;

                        text = GetText(onGetTextCell, report.DataRow[row], rCellTemplate, rTextCellTemplate.GetText());

                        if (rTextCellTemplate.Format.Alignment == StringAlignment.Center) attr = attr + ((attr == "") ? "" : " ") + "align=\"center\"";
                        if (rTextCellTemplate.Format.Alignment == StringAlignment.Far) attr = attr + ((attr == "") ? "" : " ") + "align=\"right\"";
                        if (rTextCellTemplate.Format.Alignment == StringAlignment.Near) attr = attr + ((attr == "") ? "" : " ") + "align=\"left\"";

                        attr = attr + ((attr == "") ? "" : " ") + String.Format("style=\"font-size:{0}pt;\"", rTextCellTemplate.Font.SizeInPoints.ToString(CultureInfo.InvariantCulture.NumberFormat));

                        style = style + ((style != "") ? " " : "") + "font_report";

                    }
                    sb.AppendFormat("<td class=\"{0}\" style=\"width:{1}px;\" {3}>{2}&nbsp;</td>\n", style, (int)Math.Floor(rCellTemplate.Width * dpi), text, attr);
                }
                sb.Append("</tr></table>\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Screen version of the Value hook: without a delegate the text comes back unchanged,
        /// otherwise the delegate's args.Value is returned.
        /// </summary>
        private static string GetText(DelegateReportDrawCell del, ReportDataRow row, ReportCell cell, string text, System.Drawing.Graphics graphics, RectangleF rec)
        {
            if (del == null) return text;
            var e = new ReportDrawCellArgs(null, row, cell, text, MELVILIA.Report.EnumDrawType.Value, graphics, rec, IntPtr.Zero);
            del(null, e);
            return e.Value;
        }


        /// <summary>
        /// Same as the overload above, with ReportGetTextCellArgs and no graphics or rectangle.
        /// </summary>
        private static string GetText(DelegateReportGetTextCell del, ReportDataRow row, ReportCell cell, string text)
        {
            if (del == null) return text;
            ReportGetTextCellArgs e = new ReportGetTextCellArgs(row, cell, text, MELVILIA.Report.EnumDrawType.Value);
            del(null, e);
            return e.Value;
        }

        /// <summary>
        /// Выводит страницу отчета, затем подписи, печати, изображения ячеек, номер страницы и штампы статуса
        /// </summary>
        /// <param name="g"></param>
        /// <param name="report"></param>
        /// <param name="page"></param>
        /// <param name="dpi"></param>
        private static void InternalDraw(Graphics g, Report report, int page, int dpi, DelegateReportDrawCell onDrawCell, bool? print_doc_rek, bool forPrint, float marginX, float marginY, int srcdpi, float onePxInInch, bool viewAsBlank = false)
        {
            // Runs the native renderer for one page with a new CellPainter, then draws on top with
            // GDI+: sign and stamp images at anchors the painter gathered, plain cell images, the
            // page number and, on page 1, the status stamps. forPrint picks MakePrint with margins
            // and printer pixel size, otherwise MakeOut.
            CellPainter cell_painter = new CellPainter(report, onDrawCell, g, print_doc_rek, 
                forPrint, srcdpi, onePxInInch, report.Shema, viewAsBlank);

            // Each COM pointer is released after the native call, and the device context is
            // released before any further GDI+ drawing, since a Graphics cannot draw while its HDC
            // is taken.
            IntPtr ptr_report = Marshal.GetComInterfaceForObject(report, typeof(IReport));
            IntPtr ptr_cell_painter = Marshal.GetComInterfaceForObject(cell_painter, typeof(ICellPainter));
            //SRC
            if (forPrint)
                MakePrint(ptr_report, ptr_cell_painter, page, g.GetHdc(), dpi, forPrint ? 1 : 0, marginX, marginY, srcdpi, onePxInInch);
            else
                MakeOut(ptr_report, ptr_cell_painter, page, g.GetHdc(), dpi, forPrint ? 1 : 0, srcdpi);

            Marshal.Release(ptr_report);
            Marshal.Release(ptr_cell_painter);
            g.ReleaseHdc();

            // NN forms skip the upward lift of sign images and steer clear of images already
            // drawn.
            var naklForm = IsNNCharCode(report);

#region Поиск печатей подписей и вывод из коллекции

            //если в ячейках найдены печати
            //или есть загруженные изображения для подписей/печати то выводим их в приоритетном порядке
            if (cell_painter.ImageToDraw != null || (report.SignerImages != null && report.SignerImages.Count != 0))
            {
                var doneWordDrawings = new List<RectangleF>();
                Dictionary<StampKind, List<System.Drawing.Image>> imagesToPrint = null;

                // This copies the dictionary, but the lists inside are shared. A list that receives
                // cell images is copied first, so report.SignerImages itself is not changed.
                if (report.SignerImages != null) 
                    imagesToPrint = new Dictionary<StampKind, List<System.Drawing.Image>>(report.SignerImages);
                else
                    imagesToPrint = new Dictionary<StampKind, List<System.Drawing.Image>>();
                var decodedImages = new List<System.Drawing.Image>();

                // Sign images are placed always on screen and, when printing, only if
                // PrintSignImages is set; plain cell images below are drawn in both cases.
                if (!forPrint || report.PrintSignImages)
                {
                    if (cell_painter.ImageToDraw != null)
                    {
                        foreach (var imageInfo in cell_painter.ImageToDraw)
                        {
                            var stampKind = StampKind.Undefined;
                            // Only the three exact sign file names map to a kind; other cell
                            // images are left for the plain image pass below.
                            switch (imageInfo._ImageCell.FileName)
                            {
                                case "IMGDIRSIGN.BMP":
                                    stampKind = StampKind.DirSign;
                                    break;
                                case "IMGBUHSIGN.BMP":
                                    stampKind = StampKind.BuhSign;
                                    break;
                                case "IMGPREDSTAMP.BMP":
                                    stampKind = StampKind.Stamp;
                                    break;
                                default:
                                    //отбрасываем лишние печати, остаются только П,Б,И
                                    continue;
                            }

                            // Kept in decodedImages and disposed once all sign drawing is done,
                            // which also covers its entries in imagesToPrint.
                            System.Drawing.Image image = System.Drawing.Image.FromStream(new MemoryStream(imageInfo._ImageCell.FileBuff));
                            decodedImages.Add(image);

                            if (image is Bitmap)
                                ((Bitmap)image)?.MakeTransparent();

                            List<System.Drawing.Image> images;
                            // An existing list, which may be shared with report.SignerImages, is
                            // copied before the image is added.
                            if (imagesToPrint.TryGetValue(stampKind, out images))
                            {
                                if (images == null)
                                    images = new List<System.Drawing.Image>();
                                else
                                    images = new List<System.Drawing.Image>(images);
                                imagesToPrint[stampKind] = images;
                                images.Add(image);
                            }
                            else
                                imagesToPrint.Add(stampKind, new List<System.Drawing.Image> { image });

                        }
                    }

                    //цикл по поиску в кодах печатей
                    foreach (KeyValuePair<StampKind, List<System.Drawing.Image>> imageWithKind in imagesToPrint)
                    {
                        // Anchors match on any shared flag, so a caption anchor holding three sign
                        // kinds receives the images of each.
                        var needElements = new List<StampsBaseElement>();

                        //ищем в результатах отрисовки вордовских текстов (ячейки со специальным кодом печатей)
                        foreach (var el in cell_painter.StampsBaseElement)
                        {
                            if ((el.Kind & imageWithKind.Key) != 0)
                                needElements.Add(el);
                        }

                        foreach (System.Drawing.Image image in imageWithKind.Value)
                        {
                            foreach (StampsBaseElement elem in needElements)
                            {
                                if ((elem.Kind & imageWithKind.Key) != 0)
                                {
                                    // Matrix33 scales the alpha channel, so the sign is drawn at
                                    // SIGN_OPACITY times its own opacity.
                                    var colorMatrix = new System.Drawing.Imaging.ColorMatrix();

                                    colorMatrix.Matrix33 = SIGN_OPACITY;

                                    var imageAttr = new System.Drawing.Imaging.ImageAttributes();
                                    imageAttr.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                                    if (image is Bitmap)
                                        ((Bitmap)image).MakeTransparent();

                                    var width = (float)image.Width / image.HorizontalResolution;
                                    var height = (float)image.Height / image.VerticalResolution;

                                    RectangleF r;
                                    float BIAS_ST_Y = (float)height / 4.0f;

                                    // Only anchors whose RealKind is Stamp are centred; others
                                    // start at the anchor corner and, outside NN forms, are lifted
                                    // by three quarters of the image height.
                                    if (elem.RealKind == StampKind.Stamp)
                                        r = new RectangleF(
                                            elem.LTCorner.X + (elem.ElemSize.Width - width) / 2,
                                            elem.LTCorner.Y + (elem.ElemSize.Height - height) / 2, width, height);
                                    else
                                        r = new RectangleF(elem.LTCorner.X, elem.LTCorner.Y - (naklForm ? 0 : height) + (naklForm ? 0 : BIAS_ST_Y), width, height);

                                    RectangleF? nearestРанRect = null;
                                    // On NN forms the image is pushed past the rightmost drawn
                                    // image it overlaps; if that leaves the margins it moves to
                                    // the left of that image instead. Example: r from 3.0 to 4.0
                                    // overlapping a drawn 2.5–3.6 shifts by 0.6 to 3.6–4.6; with a
                                    // right limit of 4.5 it is restored and shifted by 1.5 to
                                    // 1.5–2.5.
                                    if (naklForm)
                                    {
                                        foreach (var drec in doneWordDrawings)
                                        {
                                            if (r.IntersectsWith(drec))
                                            {
                                                if (!nearestРанRect.HasValue)
                                                {
                                                    nearestРанRect = drec;
                                                }
                                                else if (drec.Right > nearestРанRect.Value.Right)
                                                {
                                                    nearestРанRect = drec;
                                                }
                                            }
                                        }
                                    }

                                    var pageSize = report.Shema.PageSize[page - 1];

                                    if (nearestРанRect.HasValue)
                                    {
                                        var saved_r = r;

                                        r.Offset(Math.Abs(nearestРанRect.Value.Right - r.Left), 0);

                                        //если выпрыгиваем за границы, возвращаем как было
                                        if (r.X + r.Width > (pageSize.Width - report.Shema.Margin.Right)
                                            || r.X < report.Shema.Margin.Left
                                            || r.Y + r.Height > (pageSize.Height - report.Shema.Margin.Bottom)
                                            || r.Y < report.Shema.Margin.Top)
                                        {
                                            r = saved_r;
                                            r.Offset(-Math.Abs(nearestРанRect.Value.Left - r.Right), 0);
                                        }
                                    }

                                    // Then it is clamped to the full page margins, unlike the PDF
                                    // path, which allows half.
                                    var w_off = 0f;
                                    var h_off = 0f;
                                    //уходим за правую границу
                                    if (r.X + r.Width > (pageSize.Width - report.Shema.Margin.Right))
                                    {
                                        w_off = ((pageSize.Width - report.Shema.Margin.Right) - (r.X + r.Width));
                                    }
                                    //уходим за левую границу
                                    else if (r.X < report.Shema.Margin.Left)
                                    {
                                        w_off = report.Shema.Margin.Left - r.X;
                                    }

                                    if (r.Y + r.Height > (pageSize.Height - report.Shema.Margin.Bottom))
                                    {
                                        h_off = ((pageSize.Height - report.Shema.Margin.Bottom) - (r.Y + r.Height));
                                    }
                                    else if (r.Y < report.Shema.Margin.Top)
                                    {
                                        h_off = report.Shema.Margin.Top - r.Y;
                                    }
                                    
                                    if (w_off != 0 || h_off != 0)
                                    {
                                        r.Offset(w_off, h_off);
                                    }


                                    // The three points are the upper-left, upper-right and
                                    // lower-left corners; this DrawImage overload takes float
                                    // corners together with ImageAttributes.
                                    PointF[] pTS = new PointF[]
                                    {
                                        new PointF(r.X, r.Y),
                                        new PointF(r.X + r.Width, r.Y),
                                        new PointF(r.X, r.Y + r.Height)
                                    };

                                    // Recorded so later sign images on NN forms can avoid this
                                    // one.
                                    doneWordDrawings.Add(r);
                                    g.DrawImage(image, pTS, new System.Drawing.Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel, imageAttr);
                                }
                            }
                        }
                    }
                }
                foreach (var decodedImage in decodedImages)
                    decodedImage.Dispose();
            
                //вывод графических изображений ячеек
                if (cell_painter.ImageToDraw != null)
                {
                    foreach (var imageInfo in cell_painter.ImageToDraw)
                    {
                        // Sign cell images are skipped here; others are decoded again from their
                        // buffer and drawn.
                        if (!imageInfo._ImageCell.IsSign)
                        {
                            System.Drawing.Image image = System.Drawing.Image.FromStream(new MemoryStream(imageInfo._ImageCell.FileBuff));

                            int height = image.Height,
                            width = image.Width;

                            RectangleF rImg = new RectangleF(0f, 0f, width, height);

                            // Without a width the image is drawn at 96 pixels per inch, so 200×100
                            // pixels gives about 2.083×1.042 inches; with _WidthC the height
                            // follows the aspect ratio.
                            RectangleF r = new RectangleF(imageInfo._LeftC, imageInfo._TopC, (float)width / 96f, (float)height / 96f);

                            if (imageInfo._WidthC != 0)
                                r = new RectangleF(imageInfo._LeftC, imageInfo._TopC, imageInfo._WidthC, (float)(imageInfo._WidthC / width * height));

                            g.DrawImage(image, r, rImg, GraphicsUnit.Pixel);
                            image.Dispose();
                        }

                    }
                }


                cell_painter.ImageToDraw = null;
            }

#endregion



            cell_painter.Dispose();

            // The page number shows on screen, or in print when PageNumbersOnPrint is set. Without
            // page flags it appears on every screen page and on printed pages after the first, or
            // on all printed pages with PrintFirstPageNumber; with page flags every page but 1
            // shows page − 1. It sits at the bottom right, 16 printer pixels from the edge on
            // screen, or the right margin plus 10 printer pixels in print.
            if (!forPrint || report.PageNumbersOnPrint)
            {
                if (report.PageFlagsEnabled == false && (!forPrint || page > 1 || report.PrintFirstPageNumber)
                    || (report.PageFlagsEnabled && page != 1))
                {
                    var loffset = 16f / report.PrDpi;

                    if (forPrint)
                    {
                        loffset = report.Shema.Margin.Right + 10f / report.PrDpi;
                    }

                    var pageWidth = report.Shema.PageSize[page - 1].Width;
                    var pageHeight = report.Shema.PageSize[page - 1].Height;

                    string extAreaTemplate;

                    /*Учитывать опцию для режима печати PDF*/
                    if (report.PageFlagsEnabled)
                        extAreaTemplate = (page - 1).ToString();
                    else
                        extAreaTemplate = page.ToString();

                    var tSize = g.MeasureString(extAreaTemplate, GetExtentionFont(true));

                    g.DrawString(extAreaTemplate, GetExtentionFont(true), Brushes.Black, pageWidth - tSize.Width - loffset, pageHeight - tSize.Height);
                }
            }
            // Status stamps appear on page 1 only: always on screen, and in print when
            // PrintImageStamp is set.
            if (!forPrint || report.PrintImageStamp)
            {
                if (page == 1)
                {
                    DrawStampImages(report, page, g);
                }
            }
        }

        /// <summary>
        /// Print entry: clips to the page size at dpi, set while the page unit is still the
        /// Graphics default, fills the schema background, switches to inches and runs InternalDraw
        /// with the given margins and pixel size.
        /// </summary>
        public static void Draw(Graphics g, Report report, int page, int dpi, DelegateReportDrawCell onDrawCell, bool? print_doc_rek, float marginX, float marginY, bool forPrint, float onePxInInch)
        {
            g.Clip = new System.Drawing.Region(new Rectangle(0, 0, (int)(Math.Floor(report.Shema.PageSize[page - 1].Width * dpi)), (int)(Math.Floor(report.Shema.PageSize[page - 1].Height * dpi))));
            g.Clear(report.Shema.Background);
            g.PageUnit = GraphicsUnit.Inch;

            InternalDraw(g, report, page, dpi, onDrawCell, print_doc_rek, forPrint, marginX, marginY, report.PrDpi, onePxInInch);
        }

        #region Отрисовывание дополнительной секции с реквизитами
        /// <summary>
        /// Расширяет документ переданный в параметре ins, добавляя к нему страницу с переданной дополнительной информацией.
        /// </summary>
        /// <param name="docData">данные базового файла</param>
        /// <param name="addInfo">Дополнительная информация</param>
        /// <param name="lastPageSize">Размеры пустого места на последней странице </param>
        /// <param name="margin"></param>
        public static byte[] ExtendDocumentWithSection(byte[] docData, ReportAddInfo addInfo, System.Drawing.SizeF lastPageSize, IReportMargin margin)
        {
            // Wraps the bytes in a MemoryStream and extends them; the input array is not changed.
            using (var ins = new MemoryStream(docData))
            {
                return ExtendDocumentWithSection(ins, addInfo, lastPageSize, margin);
            }
        }

        /// <summary>
        /// Расширяет документ дополнительной секцией с реквизитами.
        /// </summary>
        /// <param name="filename">Имя файла документа без дополнительной информации</param>
        /// <param name="addInfo">Дополнительная информация</param>
        /// <param name="lastPageSize">Размеры пустого места на последней странице </param>
        /// <param name="margin"></param>
        public static byte[] ExtendDocumentWithSection(string filename, ReportAddInfo addInfo, System.Drawing.SizeF lastPageSize, IReportMargin margin)
        {
            // Copies the whole file into memory first; the file is opened read-only and closed
            // when done.
            using (var fileStream = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                using (var ins = new MemoryStream())
                {
                    fileStream.CopyTo(ins);
                    return ExtendDocumentWithSection(ins, addInfo, lastPageSize, margin);
                }
            }
        }

        /// <summary>
        /// Расширяет документ дополнительной секцией с реквизитами.
        /// </summary>
        /// <param name="ins">Поток данных базового файла</param>
        /// <param name="addInfo">Дополнительная информация</param>
        /// <param name="lastPageSize">Размеры пустого места на последней странице </param>
        /// <param name="margin"></param>
        public static byte[] ExtendDocumentWithSection(MemoryStream ins, ReportAddInfo addInfo, System.Drawing.SizeF lastPageSize, IReportMargin margin)
        {
            // The result is the combined PDF bytes; the base stream's position does not matter
            // because ToArray reads all of it.
            byte[] result = null;

            //.Document + отрисовка секции
            using (var outputPdfStream = new MemoryStream())
            {
                try
                {
                    // The section page is written to its own PDF and then appended after the base
                    // document's bytes. Combine runs in finally, so it runs even if drawing fails.
                    // pdfDoc is closed after drawing, so the second stream is complete when it
                    // is read.
                    var pdfDoc = SKDocument.CreatePdf(outputPdfStream, new SKDocumentPdfMetadata { PdfA = true });
                    PdfMakeAddSection(pdfDoc, addInfo);
                    pdfDoc.Close();
                    pdfDoc.Dispose();
                }
                finally
                {                 
                    result = PdfDocumentCombiner.Combine(new List<byte[]> { ins.ToArray(), outputPdfStream.ToArray() });                    
                    outputPdfStream.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// Рисует в PDF документе страницу с секцией реквизитов.
        /// </summary>
        /// <param name="skDocument"></param>
        /// <param name="addInfo"></param>
        public static void PdfMakeAddSection(SKDocument skDocument, ReportAddInfo addInfo)
        {
            // Draws one A4 page (595×842 points) listing each named section and those captions
            // whose value is non-empty; values wrap through SkiaSharpUtils.DrawWrappedText, which
            // advances top. Captions start 90 points from the left (36 × 2.5) and values at 165;
            // sizes are 9.75 times 1.2 for names, 0.9 for captions and 0.7 for values.
            // ContentItems must hold at least as many entries as Captions.
            int pdfWidth = 595;
            int pdfHeight = 842;
            int leftMargin = 36;
            int topMargin = 36;

            //весь выводимый текст - для регистрации шрифта
            var allText = String.Empty;
            // All text to be drawn is gathered first so the font registered under the name Courier
            // New covers every character; with no text nothing is registered.
            foreach (ReportAddSection section in addInfo.Sections)
            {
                allText += section.Name;
                for (var i = 0; i < section.Captions.Count; i++)
                {
                    if (!String.IsNullOrEmpty(section.ContentItems[i]))
                    {
                        allText += section.Captions[i];
                        allText += section.ContentItems[i];
                    }
                }
            }

            //FONTS
            var FontName = "Courier New";
            var skiaSharp = new SkiaSharpFonts();
            if (!String.IsNullOrEmpty(allText))
            {
                skiaSharp.RegisterFontWithCustomName(allText, FontName, false, false);
            }

            var currentPageCanvas = skDocument.BeginPage(pdfWidth, pdfHeight);

            var FontSize = 9.75f;
            var paint = GetPdfFont(skiaSharp, FontName, FontSize, false, false, false, false, false);

            float left = leftMargin * 2.5f;
            float valueLeft = left + 75f;
            float top = topMargin;
            float lineHeight = FontSize;

            // A section without a name is skipped along with its captions, though its text was
            // gathered above.
            foreach (ReportAddSection section in addInfo.Sections)
            {
                if (!String.IsNullOrEmpty(section.Name))
                {
                    paint.TextSize = FontSize * 1.2f;
                    currentPageCanvas.DrawText(section.Name, left, top, paint);
                    top += lineHeight;

                    for (var i = 0; i < section.Captions.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(section.ContentItems[i]))
                        {
                            //заголовки
                            paint.TextSize = FontSize * 0.9f;
                            currentPageCanvas.DrawText(section.Captions[i], left, top, paint);
                            //значения
                            paint.TextSize = FontSize * 0.7f;
                            SkiaSharpUtils.DrawWrappedText(currentPageCanvas, section.ContentItems[i], valueLeft, 320f, paint, lineHeight, ref top);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Создает новый PDF документ с секцией реквизитов.
        /// </summary>
        /// <param name="pdfDoc1">Документ дополнительная информация</param>
        /// <param name="addInfo"></param>
        /// <param name="lastPageSize"></param>
        /// <param name="margin"></param>
        /// <returns></returns>
        public static void PdfMakeAddSection(SKDocument pdfDoc1, ReportAddInfo addInfo, System.Drawing.SizeF lastPageSize, IReportMargin margin)
        {
            //Если нет - нет смысла расширять.
            if (addInfo.Sections == null || addInfo.Sections.Count == 0) return;

            // Returns at once when there are no sections. A supplied document gets its current
            // page ended and the section page added; otherwise a new PDF/A document writes into a
            // local stream. Either document is closed and disposed in finally, and DocumentData
            // receives the local stream's bytes, which only a document created here writes.
            MemoryStream outputPdfStream = new MemoryStream();
            try
            {
                if (pdfDoc1 == null)
                {
                    //Каталог выходных намерений (/OutputIntents) в PDF/A определяет, как реализация
                    //должна гарантировать воспроизведение цвета при открытии документа.                    
                    pdfDoc1 = SKDocument.CreatePdf(outputPdfStream, new SKDocumentPdfMetadata { PdfA = true });
                }
                else
                {
                    pdfDoc1.EndPage();
                }
                PdfMakeAddSection(pdfDoc1, addInfo);
            }
            finally
            {
                pdfDoc1?.Close();
                addInfo.DocumentData = outputPdfStream.ToArray();               

                outputPdfStream.Dispose();
                pdfDoc1?.Dispose();
            }
        }


        #endregion

        #endregion

        /// <summary>
        /// Fills the cell rectangle, given in inches, with clr on the image.
        /// </summary>
        public static void ClearDBCell(System.Drawing.Image img, System.Drawing.RectangleF cell_location, System.Drawing.Color clr)
        {
            Graphics g = Graphics.FromImage(img);
            g.PageUnit = GraphicsUnit.Inch;

            g.FillRectangle(new SolidBrush(clr), cell_location);
            g.Flush();
            g.Dispose();

        }

        /// <summary>
        /// Takes a CharCode and answers whether the form matches.
        /// </summary>
        public delegate bool CheckIsNaklFunctionCoveringFormDelegate(string charCode);

    }
}
