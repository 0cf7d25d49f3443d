/*
 * Shows Word, text, RTF, Excel, PDF or JPG/PNG data inside this user control. The file extension
 * picks one of three viewer controls, each created on first need, which is then docked and brought
 * to front. When signature text has been set through SetSignInfo, the known formats are first
 * converted to PDF. PutStampAndInformationTextOnPDF then adds the signature image, text or QR
 * images, depending on global flags, and the PDF viewer shows the result. Print follows the same
 * conversion paths but prints instead of showing. currentTopEditor is the shared state that routes
 * Zoom reads and writes to the viewer on top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using DevExpress.Pdf;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting.Preview;
using DevExpress.Spreadsheet;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;

namespace EvreTix.RTFDoc.RTFView.EveryDoc
{
    public partial class UcEveryDocPdf : UserControl, IEveryDocZoom
    {

        /// <summary>
        /// Re-entrancy guard. setZoomToGlobal raises it while it writes to the main window's zoom
        /// control, and the Zoom setter ignores writes while it is nonzero, so that update cannot
        /// loop back into the viewers.
        /// </summary>
        int _LockZoomChanged = 0;

        /// <summary>
        /// Null or empty selects the plain viewing path in SetData and Print; any other value
        /// selects the convert-to-PDF-and-stamp path.
        /// </summary>
        private string _SignInfo;

        /// <summary>
        /// When not null, drawn near the bottom of the last PDF page by AddSignImagePDF.
        /// </summary>
        private Image _SignImage;

        /// <summary>
        /// Drawn top-down onto one extra page by AddSignInformationQR when the global ShowSigner
        /// flag is on; null skips that step.
        /// </summary>
        List<Image> _lstSignQRImage;

        /// <summary>
        /// Each viewer field stays null until its Set...Viewer method first creates it, and is
        /// reused for later documents.
        /// </summary>
        UcViewerPDF _PDFViewer;

        UcViewerDoc _DocViewer;

        UcViewerSheet _SheetViewer;
		

        /// <summary>
        /// Adds the new viewer to Controls and passes the current zoom as a whole percent, so a
        /// factor of 1.25 becomes 125.
        /// </summary>
        private void SetPDFViewer()
        {
            _PDFViewer = new UcViewerPDF();
            Controls.Add(_PDFViewer);
            _PDFViewer.SetZoom((int)(Zoom * 100));

        } //SetPDFViewer

        /// <summary>
        /// Unlike the PDF and sheet viewers, the doc viewer takes the zoom as a float factor rather
        /// than a percent.
        /// </summary>
        private void SetDocViewer()
        {
            _DocViewer = new UcViewerDoc();
            Controls.Add(_DocViewer);
            _DocViewer.SetZoom(Zoom);

        } //SetDocViewer

        private void SetSheetViewer()
        {
            _SheetViewer = new UcViewerSheet();
            Controls.Add(_SheetViewer);
            _SheetViewer.SetZoom((int)(Zoom * 100));

        } //SetSheetViewer

        /// <summary>
        /// The getter reads the zoom from the viewer on top. The setter writes only to that viewer,
        /// or to every viewer created so far while nothing has been shown yet. PDF and sheet
        /// viewers get a truncated percent (0.755 gives 75); the doc viewer gets the raw factor.
        /// </summary>
        public float Zoom
        {
            get
            {
                switch (currentTopEditor)
                {
                    case DocType.doc: return _DocViewer.GetZoom();
                    case DocType.pdf: return _PDFViewer.GetZoom();
                    case DocType.excel: return _SheetViewer.GetZoom(); 
                }
                // Reached while currentTopEditor is still undef, that is before any document has
                // been shown.
                return 1.0f;
            }
            set
            {
                if (_LockZoomChanged == 0)
                {
                    // Writes are dropped entirely, not deferred, while setZoomToGlobal holds the
                    // lock.
                    float zoomFactor = value;
                    switch (currentTopEditor)
                    {
                        case DocType.undef:
                            if (_DocViewer != null) _DocViewer.SetZoom(zoomFactor);
                            if (_PDFViewer != null) _PDFViewer.SetZoom((int)(value * 100)); 
                            if (_SheetViewer != null) _SheetViewer.SetZoom((int)(value * 100));
                            break;
                        case DocType.doc: _DocViewer.SetZoom(zoomFactor); break;
                        case DocType.pdf: _PDFViewer.SetZoom((int)(value * 100)); break; 
                        case DocType.excel: _SheetViewer.SetZoom((int)(value * 100)); break;
                    }
                }
            }
        }

        private bool isFirstDocument = true;

        /// <summary>
        /// The print dialog runner is a static assignment, so it affects DevExpress print dialogs
        /// across the process. The culture change applies to the calling thread, which is normally
        /// the UI thread.
        /// </summary>
        public UcEveryDocPdf()
        {
            InitializeComponent();
            isFirstDocument = true;
            PrintDialogRunner.Instance = new SystemPrintDialogRunner();  // включення PDF xPS preview при друці
            
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("uk-UA"); // change culture
        }

        /// <summary>
        /// Only stores the references, without copying; they take effect on the next SetData or
        /// Print call.
        /// </summary>
        public void SetSignInfo(string info, Image image, List<Image> lstSignQRImage)
        {
            this._SignInfo = info;
            this._SignImage = image;
            this._lstSignQRImage = lstSignQRImage;
        }

        /// <summary>
        /// Names the viewer currently docked on top; it stays undef until showDocViewer first runs.
        /// </summary>
        DocType currentTopEditor = DocType.undef;
        /// <summary>
        /// Brings the chosen viewer to front, fills the control with it and re-applies Zoom.
        /// Because currentTopEditor is updated only afterwards, Zoom still reads the previous top
        /// viewer. The new viewer therefore inherits that viewer's zoom, or 1.0 for the first
        /// document.
        /// </summary>
        private void showDocViewer(DocType docType)
        {
            switch (docType)
            {
                case DocType.doc:
                    _DocViewer.BringToFront();
                    _DocViewer.Dock = DockStyle.Fill;
                    _DocViewer.SetZoom(Zoom);
                    break;

                case DocType.pdf:
                    _PDFViewer.BringToFront();
                    _PDFViewer.Dock = DockStyle.Fill;
                    _PDFViewer.SetZoom((int)(Zoom * 100));
                    break;
                case DocType.excel:
                    _SheetViewer.BringToFront();
                    _SheetViewer.Dock = DockStyle.Fill;
                    _SheetViewer.SetZoom((int)(Zoom * 100));
                    break;

            }

            currentTopEditor = docType;

            if (isFirstDocument == true)
            {
                isFirstDocument = false;
           }

        }

        /// <summary>
        /// The stamp image goes onto the document's last page before any pages are appended, so it
        /// lands on the original content rather than on signature pages. Text is appended only when
        /// FillSigner is on and ShowSigner is off; the QR page only when both are on. The two are
        /// therefore never added together. The returned stream is outMS itself.
        /// </summary>
        private MemoryStream PutStampAndInformationTextOnPDF(MemoryStream dataMS, MemoryStream outMS)
        {
            using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
            {
                processor.LoadDocument(dataMS);

                if (_SignImage != null)
                {
                    AddSignImagePDF(processor);
                }

                // The text step is also skipped when _SignInfo holds nothing but that exact fixed
                // header string.
                if (_SignInfo != "Підписи:\r\n" && ZvitClientInterface.Client.Globals.FillSigner == true && ZvitClientInterface.Client.Globals.ShowSigner == false)
                {
                    AddSignInformationText(processor);
                }

                if (ZvitClientInterface.Client.Globals.FillSigner == true && ZvitClientInterface.Client.Globals.ShowSigner == true)
                {
                    AddSignInformationQR(processor);
                }

                processor.SaveDocument(outMS);
            }

            return outMS;
        }

        /// <summary>
        /// Renders _SignInfo as PDF/A-2b through a rich-edit document and a temporary file. The
        /// temp file is deleted in finally even if the export throws. The rendered pages are then
        /// appended after the existing ones; doubled line breaks are collapsed first.
        /// </summary>
        private void AddSignInformationText(PdfDocumentProcessor processor)
        {
            using (RichEditDocumentServer rds = new RichEditDocumentServer())
            {
                PdfExportOptions options = new PdfExportOptions();
                options.PdfACompatibility = PdfACompatibility.PdfA2b;
                rds.CreateNewDocument();
                rds.Text = _SignInfo.Replace("\n\n", "\n"); //$Текст по финальному стампу
                string fileName = Path.GetTempFileName();
                byte[] signPdf;
                try
                {
                    using (FileStream fs = new FileStream(fileName, FileMode.Create))
                    {
                        rds.ExportToPdf(fs, options);
                    }
                    signPdf = File.ReadAllBytes(fileName);
                }
                finally
                {
                    File.Delete(fileName);
                }
                processor.AppendDocument(new MemoryStream(signPdf));
            }
        }

        /// <summary>
        /// Adds one new page sized like the current last page's MediaBox and stacks the images down
        /// it from (5,5). An image wider than the page is scaled to page width with its aspect
        /// ratio kept. For example, 1200×300 on a 595-wide page becomes 595×148.75, and the next
        /// image starts that much lower.
        /// </summary>
        private void AddSignInformationQR(PdfDocumentProcessor processor)
        {
            if (_lstSignQRImage == null)
                return;
            float DrawingDpi = 72f;
            IList<PdfPage> pages = processor.Document.Pages;
            PdfPage page = pages[pages.Count - 1];
            PdfPage firstPage = processor.AddNewPage(page.MediaBox);
            using (PdfGraphics graph = processor.CreateGraphics())
            {
                SizeF pageSize = PrepareGraphics(firstPage, graph);
                float maxWight = pageSize.Width;
                PointF position = new PointF(5, 5);
                foreach(Image img in _lstSignQRImage)
                {
                    SizeF newSize = new SizeF(img.Width, img.Height);
                 
                    if (img.Size.Width > maxWight)
                    {
                        float k = maxWight / img.Width;
                        newSize = new SizeF(maxWight, img.Height * k);
                    }

                    RectangleF imageRectangle = new RectangleF(position, newSize);

                    graph.DrawImage((DevExpress.Drawing.DXImage)img, imageRectangle);
                    graph.AddToPageForeground(firstPage, DrawingDpi, DrawingDpi);

                    // Moves the next image below this one, using the scaled height.
                    position.Y += newSize.Height;

                }                                                
            }
        }


        /// <summary>
        /// Draws _SignInfo in 10-point Times New Roman. The text box starts at (95,50) and runs to
        /// the size passed in pageSize, where X is used as width and Y as height.
        /// </summary>
        private void DrawTextInPDF(PdfGraphics graph, PointF pageSize)
        {
            SolidBrush brush = (SolidBrush)Brushes.Black;
            using (Font font = new Font("Times New Roman", 10, FontStyle.Regular))
            {

                Point location = new Point(95, 50);
                RectangleF rec = new RectangleF(location, new SizeF(pageSize.X - location.X, pageSize.Y - location.Y));
                string st = _SignInfo.Replace("\n\n", "\n"); //$Текст по финальному стампу
                graph.DrawString(st, font, brush, rec);
            }
        }

        /// <summary>
        /// Places _SignImage on the last page, centred horizontally, with its bottom edge 95 units
        /// above the page bottom, and caps its width at page width minus 40. For example, on a
        /// 595×842 page a 300×100 image gets x = 297.5 − 150 = 147.5 and y = 842 − 100 − 95 = 647.
        /// </summary>
        private void AddSignImagePDF(PdfDocumentProcessor processor, float DrawingDpi = 72f)
        {
            IList<PdfPage> pages = processor.Document.Pages;
            PdfPage page = pages[pages.Count - 1];

            using (PdfGraphics graph = processor.CreateGraphics())
            {
                // Coordinates below are in the upright, as-displayed orientation that
                // PrepareGraphics sets up.
                SizeF pageSize = PrepareGraphics(page, graph);
                Image img = _SignImage;

                float maxWight = pageSize.Width - 40;
                SizeF newSize = new SizeF(img.Width, img.Height);
                if (img.Size.Width > maxWight )
                {
                    float k = maxWight / img.Width;
                    newSize = new SizeF(maxWight, img.Height * k);
                }

                PointF position = new PointF(pageSize.Width / 2 - newSize.Width / 2, pageSize.Height - newSize.Height - 95);

                RectangleF imageRectangle = new RectangleF(position, newSize);

                // Keeps the stamp image from being re-encoded as JPEG.
                graph.ConvertImagesToJpeg = false;
                graph.DrawImage((DevExpress.Drawing.DXImage)img, imageRectangle);
                // With 72 DPI on both axes, one drawing unit is one PDF point.
                graph.AddToPageForeground(page, DrawingDpi, DrawingDpi);
            }
        }

        /// <summary>
        /// Turns the graphics so drawing happens in the page's displayed orientation, and returns
        /// the visible size. The page's CropBox is used, despite the variable name. For 90 and 270
        /// the width and height swap, so a 595×842 crop box rotated 90 returns 842×595. Any
        /// rotation other than 90, 180 or 270 leaves the graphics untouched.
        /// </summary>
        private SizeF PrepareGraphics(PdfPage page, PdfGraphics graphics)
        {
            PdfRectangle mediaBox = page.CropBox;
           
            float initialWidth = (float)mediaBox.Width;
            float initialHeight = (float)mediaBox.Height;

            switch (page.Rotate)
            {
                // paper landscape
                case 90:
                    graphics.RotateTransform(-90);
                    graphics.TranslateTransform(-initialHeight, 0);

                    // swap a height and a width
                    return new SizeF(initialHeight, initialWidth);

                // flip
                case 180:
                    graphics.RotateTransform(-180);
                    graphics.TranslateTransform(-initialWidth, -initialHeight);

                    // save original width and height
                    return new SizeF(initialWidth, initialHeight);

                // reverse paper landscape
                case 270:
                    graphics.RotateTransform(-270);
                    graphics.TranslateTransform(0, -initialWidth);

                    // swap a height and a width
                    return new SizeF(initialHeight, initialWidth);

                default:
                    // save original width and height 
                    return new SizeF(initialWidth, initialHeight);
            }
        }

        /// <summary>
        /// Clears every existing viewer first, so a viewer that is not brought to front keeps no
        /// stale document. The extension is lower-cased, so ".PDF" matches. In the plain path an
        /// unlisted extension shows nothing new and leaves currentTopEditor as it was.
        /// </summary>
        public void SetData(string fileName, byte[] data)
        {
            if (_DocViewer != null) _DocViewer.ResetDocument();
            if (_PDFViewer != null) _PDFViewer.ResetDocument();
            if (_SheetViewer != null) _SheetViewer.ResetDocument();

            string fileExt = Path.GetExtension(fileName).ToLower();
            if (string.IsNullOrEmpty(_SignInfo))
            {
                switch (fileExt)
                {
                    case ".doc":
                    case ".txt":
                    case ".rtf":
                    case ".docx":
                        if (_DocViewer == null) SetDocViewer();
                        _DocViewer.SetDocument(data);
                        showDocViewer(DocType.doc);
                        break;
                    case ".xls":
                    case ".xlsx":
                        if (_SheetViewer == null) SetSheetViewer();
                        _SheetViewer.SetDocument(data);
                        showDocViewer(DocType.excel);
                        break;
                    case ".pdf":
                        if (_PDFViewer == null) SetPDFViewer();
                        using (MemoryStream dataMS = new MemoryStream(data))
                        {
                            _PDFViewer.SetDocument(dataMS);
                        }
                        showDocViewer(DocType.pdf);
                        break;
                    case ".jpg":
                    case ".png":
                    case ".jpeg":
                        // Wraps the image in a one-page A4 document with zero margins and scales
                        // it uniformly by the smaller of the two page-to-image ratios, so it fits
                        // whole. For example, ratios 0.5 (width) and 1.4 (height) give k = 0.5.
                        if (_PDFViewer == null) SetPDFViewer();
                        using (MemoryStream outMS = new MemoryStream())
                        {
                            using (RichEditDocumentServer server = new RichEditDocumentServer())
                            {
                                Section section = server.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;
                                using (MemoryStream imageMS = new MemoryStream(data))
                                {
                                    DocumentImage image = server.Document.Images.Append(DocumentImageSource.FromStream(imageMS));
                                    float scaleX = server.Document.Sections[0].Page.Width / image.OriginalSize.Width;
                                    float scaleY = server.Document.Sections[0].Page.Height / image.OriginalSize.Height;
                                    float k = Math.Min(scaleX, scaleY);
                                    image.ScaleX = k;
                                    image.ScaleY = k;
                                    server.ExportToPdf(outMS);
                                }
                                _PDFViewer.SetDocument(outMS);

                                showDocViewer(DocType.pdf);
                            }

                        }
                        break;
                } //switch
            }
            else
            {
                // Signed path: every listed format ends up as PDF bytes in outMS, always shown in
                // the PDF viewer after stamping.
                var docExportOptions = new PdfExportOptions();

                docExportOptions.ConvertImagesToJpeg = false;
                if (_PDFViewer == null) SetPDFViewer();
                using (MemoryStream outMS = new MemoryStream())
                {
                    switch (fileExt)
                    {
                        case ".doc":
                        case ".txt":
                        case ".rtf":
                        case ".docx":
                            using (var rs = new RichEditDocumentServer())
                            {
                                rs.LoadDocument(data);

                                var options = new PdfExportOptions();
                                options.DocumentOptions.Author = "Ivan Petrenko";
                                options.Compressed = false;
                                options.ImageQuality = PdfJpegImageQuality.Highest;

                                rs.ExportToPdf(outMS, docExportOptions);
                            }
                            break;
                        case ".xls":
                        case ".xlsx":
                            using (DevExpress.Spreadsheet.Workbook workbook = new DevExpress.Spreadsheet.Workbook())
                            {
                                workbook.LoadDocument(data);
                                // An empty workbook becomes a single blank Letter page instead of
                                // a spreadsheet export.
                                bool isEmpty = WinCoCDoc.UCWinCoCDocPdf.IsWorkbookEmpty(workbook);

                                if (isEmpty)
                                {
                                    using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
                                    {
                                        processor.CreateEmptyDocument();
                                        processor.RenderNewPage(PdfPaperSize.Letter, processor.CreateGraphics());
                                        processor.SaveDocument(outMS);
                                        // Leaves the switch, disposing the processor and workbook
                                        // on the way out, so the workbook export below is skipped.
                                        break;
                                    }
                                }

                                workbook.ExportToPdf(outMS, docExportOptions);
                            }

                            break;
                        case ".pdf":
                            // PDF input is copied unchanged; only the stamping step alters it.
                            outMS.Write(data, 0, data.Length);
                            break;
                        case ".jpg":
                        case ".png":
                        case ".jpeg":
                            using (RichEditDocumentServer server = new RichEditDocumentServer())
                            {
                                Section section = server.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;
                                using (MemoryStream imageMS = new MemoryStream(data))
                                {
                                    DocumentImage image = server.Document.Images.Append(DocumentImageSource.FromStream(imageMS));
                                    float scaleX = server.Document.Sections[0].Page.Width / image.OriginalSize.Width;
                                    float scaleY = server.Document.Sections[0].Page.Height / image.OriginalSize.Height;
                                    float k = Math.Min(scaleX, scaleY);
                                    image.ScaleX = k;
                                    image.ScaleY = k;
                                    server.ExportToPdf(outMS, docExportOptions);
                                }
                            }
                            break;
                    } //switch

                    // The stamped result is written into a separate stream, so the unstamped outMS
                    // is left as it was.
                    using (MemoryStream outMSWithSign = new MemoryStream()) // MemoryStream для повідомлень про підписи
                    {
                        using (MemoryStream mem1 = PutStampAndInformationTextOnPDF(outMS, outMSWithSign))
                        {
                            _PDFViewer.SetDocument(mem1);
                        }
                    } //end MemoryStream para повідомлень про підписи
                    // Called after the viewer has its stamped document, so the zoom is applied to
                    // the new content.
                    showDocViewer(DocType.pdf);
                } //end MEmoryStream outMS
            } //else

            
        } // SetData

        int? prDpi = null;
        /// <summary>
        /// Measures the vertical DPI of a 1×1 bitmap's Graphics once and caches it in prDpi for
        /// later reads.
        /// </summary>
        public int _PrDpi
        {
            get
            {
                if (prDpi == null)
                {
                    Bitmap bmp = new Bitmap(1, 1);
                    Graphics gr = System.Drawing.Graphics.FromImage(bmp);
                    prDpi = (int)gr.DpiY;
                    gr.Dispose();
                    bmp.Dispose();
                }
                return prDpi.Value;
            }
        }

        /// <summary>
        /// Mirrors SetData's two paths, but loads the data into the viewer and prints it. Unlike
        /// SetData, it neither resets the other viewers nor calls showDocViewer. The viewer on top
        /// and currentTopEditor stay as they were, even when the printed viewer's document is
        /// replaced.
        /// </summary>
        public void Print(string fileName, byte[] data)
        {
            string fileExt = Path.GetExtension(fileName).ToLower();
            if (string.IsNullOrEmpty(_SignInfo))
            {
                switch (fileExt)
                {
                    case ".doc":
                    case ".txt":
                    case ".rtf":
                    case ".docx":
                        if (_DocViewer == null) SetDocViewer();
                        _DocViewer.SetDocument(data); ;
                        _DocViewer.Print();
                        break;
                    case ".xls":
                    case ".xlsx":
                        if (_SheetViewer == null) SetSheetViewer();
                        _SheetViewer.SetDocument(data);
                        _SheetViewer.Print();
                        break;
                    case ".pdf":
                        if (_PDFViewer == null) SetPDFViewer();
                        using (MemoryStream dataMS = new MemoryStream(data))
                        {
                            _PDFViewer.SetDocument(dataMS);
                        }
                        _PDFViewer.Print();
                        break;
                    case ".jpg":
                    case ".png":
                    case ".jpeg":
                        if (_PDFViewer == null) SetPDFViewer();
                        using (MemoryStream outMS = new MemoryStream())
                        {
                            using (RichEditDocumentServer server = new RichEditDocumentServer())
                            {
                                Section section = server.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;
                                using (MemoryStream imageMS = new MemoryStream(data))
                                {
                                    DocumentImage image = server.Document.Images.Append(DocumentImageSource.FromStream(imageMS));
                                    float scaleX = server.Document.Sections[0].Page.Width / image.OriginalSize.Width;
                                    float scaleY = server.Document.Sections[0].Page.Height / image.OriginalSize.Height;
                                    float k = Math.Min(scaleX, scaleY);
                                    image.ScaleX = k;
                                    image.ScaleY = k;
                                    server.ExportToPdf(outMS);
                                }
                                _PDFViewer.SetDocument(outMS);
                                _PDFViewer.Print();
                            }

                        }
                        break;
                } //switch
            }
            else
            {
                var options = new PdfExportOptions();

                options.ConvertImagesToJpeg = false;
                // Signed printing always goes through the PDF viewer, whatever the source format.
                if (_PDFViewer == null) SetPDFViewer();
                using (MemoryStream outMS = new MemoryStream())
                {
                    switch (fileExt)
                    {
                        case ".doc":
                        case ".txt":
                        case ".rtf":
                        case ".docx":
                            using (var rs = new RichEditDocumentServer())
                            {
                                rs.LoadDocument(data);
                                var ppo = new PdfExportOptions();
                                ppo.DocumentOptions.Author = "Ivan Petrenko";
                                ppo.Compressed = false;
                                ppo.ImageQuality = PdfJpegImageQuality.Highest;
                                rs.ExportToPdf(outMS, options);
                            }

                            break;
                        case ".xls":
                        case ".xlsx":
                            using (DevExpress.Spreadsheet.Workbook workbook = new DevExpress.Spreadsheet.Workbook())
                            {
                                workbook.LoadDocument(data);
                                bool isEmpty = WinCoCDoc.UCWinCoCDocPdf.IsWorkbookEmpty(workbook);
                                // Same empty-workbook rule as SetData, here expressed with else
                                // instead of break.
                                if (isEmpty)
                                {
                                    using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
                                    {
                                        processor.CreateEmptyDocument();
                                        processor.RenderNewPage(PdfPaperSize.Letter, processor.CreateGraphics());
                                        processor.SaveDocument(outMS);
                                    }
                                }
                                else
                                    workbook.ExportToPdf(outMS, options);
                            }

                            break;
                        case ".pdf":
                            outMS.Write(data, 0, data.Length);

                            break;
                        case ".jpg":
                        case ".png":
                        case ".jpeg":

                            using (RichEditDocumentServer server = new RichEditDocumentServer())
                            {
                                Section section = server.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;
                                using (MemoryStream imageMS = new MemoryStream(data))
                                {
                                    DocumentImage image = server.Document.Images.Append(DocumentImageSource.FromStream(imageMS));
                                    float scaleX = server.Document.Sections[0].Page.Width / image.OriginalSize.Width;
                                    float scaleY = server.Document.Sections[0].Page.Height / image.OriginalSize.Height;
                                    float k = Math.Min(scaleX, scaleY);
                                    image.ScaleX = k;
                                    image.ScaleY = k;
                                    server.ExportToPdf(outMS, options);
                                }

                            }
                            break;
                    } //switch

                    using (MemoryStream outMSWithSign = new MemoryStream()) // MemoryStream для повідомлень про підписи
                    {
                        using (MemoryStream mem1 = PutStampAndInformationTextOnPDF(outMS, outMSWithSign))
                        {
                            _PDFViewer.SetDocument(mem1);
                        }
                    } //end MemoryStream para повідомлень про підписи
                    // Prints the stamped document just loaded into the PDF viewer.
                    _PDFViewer.Print();
                }
            } //else
        } //Print()

        /// <summary>
        /// Wired to Load and VisibleChanged in InitializeComponent; both handlers do nothing.
        /// </summary>
        private void UcEveryDocPdf_Load(object sender, EventArgs e)
        {
        }

        private void UcEveryDocPdf_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void richEditControl1_ZoomChanged(object sender, EventArgs e)
        {
        }

        private void pdfViewer1_ZoomChanged(object sender, PdfZoomChangedEventArgs e)
        {
        }

        private void spreadsheetControl1_ZoomChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clamps the factor to the main window's zoom control range in percent, then writes that
        /// percent to Percent and to the control's Value. For example, a maximum of 400 and a
        /// factor of 5.0 give 500, which is clamped to 4.0 and then 400. Convert.ToInt32 rounds to
        /// the nearest integer, whereas the Zoom setter truncates. The lock is released in finally
        /// even if a write throws. Nothing happens when ZoomControl is null.
        /// </summary>
        private void setZoomToGlobal(float zoomFactor)
        {
            this._LockZoomChanged++;
            try
            {
                if (ZvitClientInterface.Client.Globals.MainWindow.ZoomControl != null)
                {
                    if (ZvitClientInterface.Client.Globals.MainWindow.ZoomControl.MaxValue < Convert.ToInt32(zoomFactor * 100))
                    {
                        zoomFactor = ZvitClientInterface.Client.Globals.MainWindow.ZoomControl.MaxValue / 100f;
                    }
                    else if (ZvitClientInterface.Client.Globals.MainWindow.ZoomControl.MinValue > Convert.ToInt32(zoomFactor * 100))
                    {
                        zoomFactor = ZvitClientInterface.Client.Globals.MainWindow.ZoomControl.MinValue / 100f;
                    }
                    ZvitClientInterface.Client.Globals.MainWindow.Percent = Convert.ToInt32(zoomFactor * 100);
                    ZvitClientInterface.Client.Globals.MainWindow.ZoomControl.Value = Convert.ToInt32(zoomFactor * 100);
                }
            }
            finally { this._LockZoomChanged--; }
        }

        /// <summary>
        /// undef means no document has been shown yet; doc, pdf and excel select the matching
        /// viewer in Zoom and showDocViewer.
        /// </summary>
        private enum DocType
        {
            undef,
            doc,
            pdf,
            excel,
            img
        }

    } // UcEveryDocPdf
} // namespace
